using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Connect.Controller.Card
{
    /// <summary>
    /// A member card as the card calls return it. Money is in VND; dates are Unix seconds. When the
    /// customer has no usable card, the owner fields still carry what the server knows of them, to
    /// fill the registration form.
    /// </summary>
    public class MemberCardV4Model
    {
        public int CardId { get; set; }
        public int ContractId { get; set; }
        public string Serial { get; set; }

        /// <summary>The text drawn as the card's QR code; blank lets the app build one from its config.</summary>
        public string SummaryInfo { get; set; }

        public string PartnerName { get; set; }
        public string CardOwnerName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public GenderEnum Gender { get; set; }
        public long Birthday { get; set; }

        /// <summary>The main account.</summary>
        public int CurrentMoney { get; set; }

        /// <summary>The promotion account.</summary>
        public int BonusMoney { get; set; }

        /// <summary>Both accounts together: what the card can spend.</summary>
        public int Money { get; set; }

        /// <summary>A postpaid card's credit limit; 0 or less when it has none.</summary>
        public int LimitMoney { get; set; }

        public PaidMethod PaidMethod { get; set; }
        public bool IsCardTypeShow { get; set; }
        public long ExpireDate { get; set; }

        /// <summary>True for a card that does not expire.</summary>
        public bool IsUnlimited { get; set; }

        public bool IsGiftMoney { get; set; }
        public string PaymentPin { get; set; }
        public string Note { get; set; }
    }
}
