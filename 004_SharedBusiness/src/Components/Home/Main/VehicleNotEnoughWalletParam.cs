using System.Collections.Generic;
using Shared.Business.Storage.Bo;
using Shared.Connect.Controller.OrderTrip;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The fares the wallet cannot pay (CarType is the VehicleId) and the route's vehicle types.</summary>
    public class VehicleNotEnoughWalletParam
    {
        public List<CheckBeforeBookOrderItem> Prices { get; set; }
        public List<VehicleType> VehicleTypes { get; set; }
    }
}
