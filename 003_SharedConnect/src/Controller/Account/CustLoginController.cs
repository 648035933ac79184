using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Account
{
    /// <summary>
    /// Sign-in by phone: the server sends a code by SMS, which VerifyByPhone then checks. The route
    /// is the server's HttpMethodConfig.CustLogin; callers pass it to SetMethodName.
    /// </summary>
    public class CustLoginController : BaseController<CustLoginRequest, CustLoginResponse>
    {
        /// <summary>HttpMethodConfig.CustLogin's default.</summary>
        protected override string GetMethodName()
        {
            return "CustLoginV3";
        }
    }

    public class CustLoginRequest
    {
        public string Phone { get; set; }
    }

    /// <summary>Code is SignInSuccess, SignInPhoneVerify or SignInPhoneNotRegistered; Message is shown to the user.</summary>
    public class CustLoginResponse
    {
        public RegisterCode Code { get; set; }
        public string Message { get; set; }
    }
}
