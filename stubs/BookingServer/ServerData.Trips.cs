// Part of the booking-server stand-in: the trips' data (data/drivers.json: the drivers the
// stand-in plays and the length of one step of a trip) and their state in memory: each booked
// trip, its driver, its cancel reason and its rating, where an operator or a test reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Shared.Connect.Tcp.Reader;
using Shared.Connect.Tcp.Writer;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        readonly List<TripRecord> _trips = new List<TripRecord>();
        DriverFleet _fleet;

        /// <summary>Held by every trip change: a trip and its driver change together.</summary>
        public object TripLock { get; } = new object();

        public DriverFleet Fleet => _fleet ??= JsonConvert.DeserializeObject<DriverFleet>(File.ReadAllText(Path.Combine(Folder, "drivers.json")));

        /// <summary>The trips booked since the start, oldest first.</summary>
        public IReadOnlyList<TripRecord> Trips
        {
            get
            {
                lock (TripLock)
                    return _trips.ToList();
            }
        }

        /// <summary>The trip with this id, or null.</summary>
        public TripRecord Trip(string tripId)
        {
            lock (TripLock)
                return _trips.FirstOrDefault(trip => trip.Id == tripId);
        }

        /// <summary>Keeps a new trip and gives it the next id.</summary>
        public TripRecord AddTrip(ClientBookingProperty booking, int companyKey, int fare)
        {
            lock (TripLock)
            {
                var trip = new TripRecord
                {
                    Id = "PZ" + (_trips.Count + 1).ToString("D6"),
                    Booking = booking,
                    CompanyKey = companyKey,
                    Fare = fare,
                    BookedAt = DateTime.UtcNow
                };
                _trips.Add(trip);
                return trip;
            }
        }
    }

    /// <summary>data/drivers.json.</summary>
    public sealed class DriverFleet
    {
        /// <summary>The time between two events of a trip (a move of the car, a wait).</summary>
        public int StepMilliseconds { get; set; }

        public List<DriverRecord> Drivers { get; set; }
    }

    /// <summary>A driver and the car: where it is now, and the trip it is on.</summary>
    public sealed class DriverRecord
    {
        public int DriverId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }

        /// <summary>A file of data/files, served under /files.</summary>
        public string Avatar { get; set; }

        /// <summary>Out of 5; each rider's rating averages with it.</summary>
        public float Rating { get; set; }

        public string Plate { get; set; }
        public string VehicleName { get; set; }
        public int VehicleId { get; set; }
        public int CompanyKey { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }

        /// <summary>The trip the driver is on; null when free.</summary>
        public string TripId { get; set; }

        public string AvatarLink => Server.HttpUrl + "/files/" + Avatar;
    }

    /// <summary>Where a trip stands.</summary>
    public enum TripState
    {
        /// <summary>Looking for a car.</summary>
        Searching,
        /// <summary>The driver drives to the pickup.</summary>
        Coming,
        /// <summary>The driver waits at the pickup.</summary>
        Waiting,
        /// <summary>The rider is on board.</summary>
        OnBoard,
        Done,
        /// <summary>No car was free near the pickup.</summary>
        NoCar,
        /// <summary>The rider cancelled.</summary>
        Cancelled,
        /// <summary>The driver's car was lost to the system.</summary>
        DriverLost
    }

    /// <summary>A booked trip, as the operator sees it.</summary>
    public sealed class TripRecord
    {
        public string Id { get; set; }
        public ClientBookingProperty Booking { get; set; }
        public int CompanyKey { get; set; }
        public TripState State { get; set; }

        /// <summary>The driver on the trip, or the last one once it is over; null while a car is looked for.</summary>
        public DriverRecord Driver { get; set; }

        /// <summary>The quoted fare; without a destination, 0 until Done sets the fare of the distance driven.</summary>
        public int Fare { get; set; }

        public DateTime BookedAt { get; set; }

        /// <summary>The rider's cancel: a listed reason's id (0 for a typed one) and its text.</summary>
        public int CancelReasonId { get; set; }
        public string CancelReason { get; set; }

        /// <summary>The rider's rating once the trip is done; 0 before.</summary>
        public int Rating { get; set; }
        public string RatingContent { get; set; }

        /// <summary>The last event sent, sent again when the app resumes the trip.</summary>
        public TripEventProperty LastEvent { get; set; }

        public bool IsOver => State == TripState.Done || State == TripState.NoCar || State == TripState.Cancelled || State == TripState.DriverLost;
    }
}
