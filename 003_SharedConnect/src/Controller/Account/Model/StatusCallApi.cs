namespace Shared.Connect.Controller.Account.Model
{
    /// <summary>Which step of a call that the server may confirm by OTP a request is; the first call is CallApi.</summary>
    public enum StatusCallApi
    {
        CallApi = 1,

        /// <summary>The call that brings the code the first call sent (a member card's association).</summary>
        ValidateOtp = 2
    }
}
