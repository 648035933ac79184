using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.OrderTrip
{
    /// <summary>
    /// The ways to pay a trip that a company offers besides cash, which the app always adds
    /// itself.
    /// </summary>
    public class GetPaymentMethodController : BaseController<GetPaymentMethodRequest, GetPaymentMethodResponse>
    {
    }

    /// <summary>KeyConfig names the server's list ("PAYMENT_METHOD"); CompanyId 0 for every company.</summary>
    public class GetPaymentMethodRequest
    {
        public string PhoneNumber { get; set; }
        public int CompanyId { get; set; }
        public string KeyConfig { get; set; }
    }

    public class GetPaymentMethodResponse
    {
        public List<PaymentTypesItem> PaymentTypes { get; set; }
    }

    public class PaymentTypesItem
    {
        public PaymentAppId PaymentType { get; set; }
        public string PaymentName { get; set; }
    }
}
