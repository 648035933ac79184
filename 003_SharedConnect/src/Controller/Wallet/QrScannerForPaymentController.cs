using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Wallet
{
    /// <summary>
    /// Asks whether the customer's card can pay the trip of a scanned QR code. Status
    /// CardPaymentSuccessfully brings the card to pay with; any other status says why in Message.
    /// </summary>
    public class QrScannerForPaymentController : BaseController<QrScannerForPaymentRequest, QrScannerForPaymentResponse>
    {
    }

    public class QrScannerForPaymentRequest
    {
        public string UserName { get; set; }
        public string Mobile { get; set; }
        public string BookId { get; set; }
        public double TotalMoney { get; set; }
    }

    public class QrScannerForPaymentResponse
    {
        public CardPaymentStatus Status { get; set; }
        public string Message { get; set; }
        public int CardId { get; set; }
        public int ContractId { get; set; }
        public string PartnerName { get; set; }
        public string Serial { get; set; }
        public long ExpireDate { get; set; }

        /// <summary>What the card can spend: both accounts together.</summary>
        public int Money { get; set; }

        public int CurrentMoney { get; set; }
        public string Note { get; set; }
        public string Mobile { get; set; }
        public PaidMethod PaidMethod { get; set; }

        /// <summary>A postpaid card's credit limit; 0 or less when it has none.</summary>
        public int Limit { get; set; }

        /// <summary>The limit in words, shown instead of Limit when given.</summary>
        public string LimitName { get; set; }

        public bool IsCardTypeShow { get; set; }
    }
}
