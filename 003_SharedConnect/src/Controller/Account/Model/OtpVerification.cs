namespace Shared.Connect.Controller.Account.Model
{
    /// <summary>How the server wants a request confirmed: not at all, or by a code sent by SMS.</summary>
    public enum OtpVerification
    {
        NONE = 0,
        OTP = 1
    }
}
