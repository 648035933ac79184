using System.Collections.Generic;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.OrderTrip
{
    /// <summary>
    /// The customer's past trips, newest first. The route is the server's
    /// HttpMethodConfig.OnlineHistory; callers pass it to SetMethodName.
    /// </summary>
    public class OnlineHistoryController : BaseController<OnlineHistoryRequest, OnlineHistoryResponse>
    {
        /// <summary>HttpMethodConfig.OnlineHistory's default.</summary>
        protected override string GetMethodName()
        {
            return "OnlineHistoryV3";
        }
    }

    public class OnlineHistoryRequest
    {
        public string PhoneNumber { get; set; }
    }

    public class OnlineHistoryResponse
    {
        public List<OnlineHistoryItem> Models { get; set; }
    }

    /// <summary>A finished trip; BookedTime is in Unix seconds, Money in VND.</summary>
    public class OnlineHistoryItem
    {
        public long BookedTime { get; set; }
        public string SrcAddress { get; set; }
        public double SrcLat { get; set; }
        public double SrcLng { get; set; }
        public string DstAddress { get; set; }
        public double DstLat { get; set; }
        public double DstLng { get; set; }
        public int Money { get; set; }
        public string VehiclePlate { get; set; }
    }
}
