using Shared.Connect.Constant;

namespace Shared.Business.Storage.Bo
{
    /// <summary>How the trip being booked is paid.</summary>
    public class OrderTrip
    {
        /// <summary>A PaymentAppId as a number; 0 (NONE) while none is chosen.</summary>
        public int PaymentMethod { get; set; }

        public string PaymentMethodName { get; set; }
        public PaymentGroupTypeEnum PaymentGroupType { get; set; }
    }
}
