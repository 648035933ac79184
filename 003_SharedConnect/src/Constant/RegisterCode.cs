namespace Shared.Connect.Constant
{
    /// <summary>
    /// The outcome of a sign-in, register, code check or resend, sent in the reply's Data; the
    /// envelope's ErrorCode is kept for failures of the call itself. Fixed numbers: they go over
    /// the wire.
    /// </summary>
    public enum RegisterCode
    {
        /// <summary>Register: the account was created and a code sent. Code check: signed in. Resend: a new code sent.</summary>
        Success = 0,

        /// <summary>Register: the phone waits for its code, and the code sent before is still valid.</summary>
        UserExited = 1,

        /// <summary>Register: the phone waits for its code, and a new one was sent because the last had expired.</summary>
        UserExitedWhenResend = 2,

        /// <summary>Register: the phone already has an active account, so it signs in instead.</summary>
        Phone_Verify_Expired_Code = 3,

        /// <summary>Sign-in: a code was sent.</summary>
        SignInSuccess = 10,

        /// <summary>Sign-in: the code sent before is still valid, so none was sent.</summary>
        SignInPhoneVerify = 11,

        /// <summary>Sign-in, code check or resend: no account has this phone.</summary>
        SignInPhoneNotRegistered = 12,

        /// <summary>Code check: the code activated a new account, which is now signed in.</summary>
        SignUpSuccess = 20,

        /// <summary>Code check: the code is not the one sent.</summary>
        WrongCode = 21,

        /// <summary>Code check: no valid code is waiting (expired, used or never sent).</summary>
        ExpiredCode = 22
    }
}
