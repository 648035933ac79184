using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Account
{
    /// <summary>Sign-up without date of birth or gender; the server sends a code by SMS.</summary>
    public class RegisterV2Controller : BaseController<RegisterV2Request, RegisterV2Response>
    {
    }

    public class RegisterV2Request
    {
        public string Phone { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string ReferCode { get; set; }
        public string Address { get; set; }

        /// <summary>The terms of use were accepted; the server refuses the sign-up otherwise.</summary>
        public bool IsAgreeTerms { get; set; }
    }

    /// <summary>Code is Success, UserExited, UserExitedWhenResend or Phone_Verify_Expired_Code; Message is shown to the user.</summary>
    public class RegisterV2Response
    {
        public RegisterCode Code { get; set; }
        public string Message { get; set; }
    }
}
