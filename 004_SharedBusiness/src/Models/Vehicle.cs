/*
 * Vehicle data for map display: number, plate, status, type, image, colour, seats, and current and
 * previous Google Maps positions. It adds float views of the current position and a lazily created
 * shared instance. VehicleInfo extends it with distance, price, discount and total fields and a
 * list of booked plates.
 */
using System.Collections.Generic;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Models
{
    public class Vehicle
    {
        public string VehicleNo { get; set; }

        public string VehiclePlate { get; set; }

        public Position CurrentLocation { get; set; }
        /// <summary>
        /// CurrentLat and CurrentLng narrow the double coordinates to float exactly as Lat and Lng
        /// do, so the two pairs always agree.
        /// </summary>
        public float CurrentLat => (float)CurrentLocation.Latitude;
        public float CurrentLng => (float)CurrentLocation.Longitude;

        public Position PreLocation { get; set; }

        public int Status { get; set; }
        public int CarType { get; set; }

        public string VehicleImage { get; set; }
        public string VehicleColor { get; set; }

        public string VehicleName { get; set; }

        public string VehicleTypeName { get; set; }
        public int SeatNumber { get; set; }

        /// <summary>
        /// True when either float coordinate is exactly zero; latitude 0 with longitude 105.8 still
        /// counts as origin.
        /// </summary>
        public bool IsOriginLocation()
        {
            if (CurrentLat == 0 || CurrentLng == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Backing field for Current, created on first read and then returned to every later
        /// caller.
        /// </summary>
        private static Vehicle _current;

        public static Vehicle Current
        {
            get
            {
                return _current ?? (_current = new Vehicle());
            }

        }

        public float Lat => (float)CurrentLocation.Latitude;

        public float Lng => (float)CurrentLocation.Longitude;
    }

    public class VehicleInfo : Vehicle
    {

        public List<string> LstVehiclePlates { get; set; }

        public int Distance { get; set; }

        public int Price { get; set; }

        public string LinkViewCar { get; set; }

        public int MoneySale { get; set; }

        public int PercentSale { get; set; }

        public int TotalMoney { get; set; }

        public bool IsEstimatePrice { get; set; }

        /// <summary>
        /// Creates the list on the first call; plates are appended without any duplicate check.
        /// </summary>
        public void AddBookedVehicle(string plate)
        {
            if (LstVehiclePlates == null)
            {
                LstVehiclePlates = new List<string>();
            }

            LstVehiclePlates.Add(plate);
        }

    }
}
