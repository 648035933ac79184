namespace Shared.Core.Model
{
    /// <summary>A point in degrees, as sent to the server with a payment.</summary>
    public class LatLng
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
