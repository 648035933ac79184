using Shared.Connect.ApiCore;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Connect.Controller.Card
{
    /// <summary>
    /// Gives the customer a member card: a new one, or the card already issued to PhoneNumber,
    /// which is associated only once the code sent to that phone comes back (CallApi =
    /// ValidateOtp, with Otp).
    /// </summary>
    public class RegisterMemberCardController : BaseController<RegisterMemberCardRequest, RegisterMemberCardResponse>
    {
    }

    public class RegisterMemberCardRequest
    {
        public string MemberName { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public GenderEnum Gender { get; set; }

        /// <summary>Unix seconds; null when not given.</summary>
        public long? DateOfBirth { get; set; }

        public StatusCallApi CallApi { get; set; }

        /// <summary>The code sent to the phone, with CallApi = ValidateOtp.</summary>
        public string Otp { get; set; }
    }

    public class RegisterMemberCardResponse
    {
        /// <summary>OTP when the card waits for the code sent to the phone; NONE when it is done.</summary>
        public OtpVerification AuthenType { get; set; }

        public string CardClass { get; set; }
        public string CardType { get; set; }

        /// <summary>How the code was sent, e.g. "SMS".</summary>
        public string ConfirmMethod { get; set; }

        public string CustomerName { get; set; }

        /// <summary>Seconds the code stays valid.</summary>
        public int OtpTimeOut { get; set; }
    }
}
