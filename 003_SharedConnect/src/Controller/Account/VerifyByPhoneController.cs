using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Connect.Controller.Account
{
    /// <summary>Checks the SMS code that sign-in, sign-up or resend sent to the phone; a right code signs the customer in.</summary>
    public class VerifyByPhoneController : BaseController<VerifyByPhoneRequest, VerifyByPhoneResponse>
    {
    }

    public class VerifyByPhoneRequest
    {
        public string Phone { get; set; }
        public string VerifyCode { get; set; }
    }

    /// <summary>
    /// Code is SignUpSuccess (a new account activated) or Success (signed in), both with Customer;
    /// or WrongCode, ExpiredCode or SignInPhoneNotRegistered, with Customer null.
    /// </summary>
    public class VerifyByPhoneResponse
    {
        public RegisterCode Code { get; set; }
        public string Message { get; set; }
        public CustomerModel Customer { get; set; }
    }
}
