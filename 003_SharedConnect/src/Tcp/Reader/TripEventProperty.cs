using Shared.Connect.SerializeByte;

namespace Shared.Connect.Tcp.Reader
{
    /// <summary>What happened to the trip, as the server tells the rider.</summary>
    public enum TripEvent
    {
        /// <summary>The booking is taken; TripId names the trip from now on.</summary>
        Accepted = 1,
        /// <summary>A driver took the trip; the driver's fields are set.</summary>
        CarFound = 2,
        /// <summary>The car moved to Lat, Lng.</summary>
        CarMoved = 3,
        /// <summary>No car is free near the pickup; Message says so.</summary>
        NoCar = 4,
        /// <summary>The car waits at the pickup.</summary>
        DriverArrived = 5,
        /// <summary>The driver reports the rider on board; Lat, Lng is where the car is.</summary>
        PickedUp = 6,
        /// <summary>The car reached the first destination and goes on to the second.</summary>
        SecondStop = 7,
        /// <summary>The trip is over; Price is its fare.</summary>
        Done = 8,
        /// <summary>The operator sends another car; the driver's fields are the new car's.</summary>
        Redispatched = 9,
        /// <summary>The driver gave the trip up; another car is being looked for.</summary>
        DriverCancelled = 10,
        /// <summary>The driver's car is lost to the system; the rider may book again.</summary>
        DriverLost = 11,
        /// <summary>The rider's cancel is done.</summary>
        Cancelled = 12,
        /// <summary>The rider's rating is kept.</summary>
        Rated = 13
    }

    public class TripEventProperty
    {
        [PropertyIndex(Index = 0)] public TripEvent Event { get; set; }
        [PropertyIndex(Index = 1)] public string TripId { get; set; }
        [PropertyIndex(Index = 2)] public string Message { get; set; }
        [PropertyIndex(Index = 3)] public string DriverName { get; set; }
        [PropertyIndex(Index = 4)] public string DriverPhone { get; set; }
        [PropertyIndex(Index = 5)] public string AvatarLink { get; set; }
        [PropertyIndex(Index = 6)] public float Rating { get; set; }
        [PropertyIndex(Index = 7)] public string VehiclePlate { get; set; }
        [PropertyIndex(Index = 8)] public string VehicleName { get; set; }
        [PropertyIndex(Index = 9)] public double Lat { get; set; }
        [PropertyIndex(Index = 10)] public double Lng { get; set; }
        [PropertyIndex(Index = 11)] public int Price { get; set; }
    }
}
