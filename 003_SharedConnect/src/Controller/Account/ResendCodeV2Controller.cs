using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Account
{
    /// <summary>Sends the phone a new SMS code; the one sent before stops counting.</summary>
    public class ResendCodeV2Controller : BaseController<ResendCodeV2Request, ResendCodeV2Response>
    {
    }

    public class ResendCodeV2Request
    {
        public string Phone { get; set; }
    }

    /// <summary>Code is Success or SignInPhoneNotRegistered; Message is shown to the user.</summary>
    public class ResendCodeV2Response
    {
        public RegisterCode Code { get; set; }
        public string Message { get; set; }
    }
}
