using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage.Bo
{
    /// <summary>A vehicle type as one route offers it: DefaultActive marks the route's first pick.</summary>
    public class VehicleType
    {
        public int VehicleId { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public int SeatNumber { get; set; }
        public bool RequireDestAddress { get; set; }
        public bool DefaultActive { get; set; }

        public VehicleType()
        {
        }

        public VehicleType(SyncVehicleType vehicleType, bool defaultActive)
        {
            VehicleId = vehicleType.VehicleId;
            Name = vehicleType.Name;
            Image = vehicleType.Image;
            SeatNumber = vehicleType.SeatNumber;
            RequireDestAddress = vehicleType.RequireDestAddress;
            DefaultActive = defaultActive;
        }

        /// <summary>True when a booking with this type needs a destination and a fare.</summary>
        public bool IsRequireDestAddress()
        {
            return RequireDestAddress;
        }
    }
}
