using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Core.Model;

namespace Shared.Connect.Controller.Wallet
{
    /// <summary>Pays a trip with the customer's card; a refusal comes back as an error with its reason.</summary>
    public class PayForCustomerTripController : BaseController<PayForCustomerTripRequest, PayForCustomerTripResponse>
    {
    }

    public class PayForCustomerTripRequest
    {
        public string Serial { get; set; }
        public string BookId { get; set; }
        public double TotalMoney { get; set; }
        public PaymentAppId PaymentAppId { get; set; }
        public string Note { get; set; }

        /// <summary>Where the payment was made.</summary>
        public LatLng Coordinate { get; set; }

        public QrcodeSourceGenerator QrSource { get; set; }
    }

    public class PayForCustomerTripResponse
    {
        public PaidByCardStatus Status { get; set; }
        public string Msg { get; set; }
    }
}
