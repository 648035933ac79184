using Shared.Connect.Controller.Account.Model;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    /// <summary>
    /// The card waiting for the code sent to the phone (as the server described it) and the details
    /// the form sent, which go again with the code.
    /// </summary>
    public class ValidateOtpCardParam
    {
        public string CardClass { get; set; }
        public string CardType { get; set; }
        public string ConfirmMethod { get; set; }
        public string CustomerName { get; set; }

        /// <summary>Seconds the code stays valid.</summary>
        public int OtpTimeOut { get; set; }

        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public GenderEnum Gender { get; set; }

        /// <summary>Unix seconds; null when not given.</summary>
        public long? DateOfBirth { get; set; }
    }
}
