/*
 * Plain data holder for a driver's code, name, phone, rating, avatar link, vehicle colour and
 * name, and company id; it has no behaviour.
 */
namespace Shared.Business.Models
{
    public class DriverInfo
    {
        public string DriverCode { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public float Rating { get; set; }
        public string AvatarLink { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleName { get; set; }
        public int CompanyId { get; set; }
    }
}
