using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Connect.Controller.Account
{
    /// <summary>Sign-up with date of birth and a gender of two (Male or Female); the server sends a code by SMS.</summary>
    public class RegisterV3Controller : BaseController<RegisterV3Request, RegisterV3Response>
    {
    }

    public class RegisterV3Request
    {
        public string Phone { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string ReferCode { get; set; }
        public string Address { get; set; }

        /// <summary>Unix seconds; 0 when not given.</summary>
        public long DateOfBirth { get; set; }

        public GenderEnum Gender { get; set; }
    }

    /// <summary>Code is Success, UserExited, UserExitedWhenResend or Phone_Verify_Expired_Code; Message is shown to the user.</summary>
    public class RegisterV3Response
    {
        public RegisterCode Code { get; set; }
        public string Message { get; set; }
    }
}
