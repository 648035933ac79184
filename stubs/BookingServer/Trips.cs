// Part of the booking-server stand-in: the trip channel on 127.0.0.1:TcpPort and the operator's
// console. Each line is a message's type name and its encoded fields (TcpChannel); a booking
// becomes a trip whose driver the stand-in plays, one step (data/drivers.json) at a time: the
// nearest free car comes to the pickup, waits, drives to the destinations and ends the trip with
// its fare. The rider cancels, reports the wrong car or rates the driver on the same connection;
// POST /operator/trips/{tripId}/{action} sends another car, or has the driver cancel or be lost.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http.BaWay;
using Shared.Connect.Tcp.Reader;
using Shared.Connect.Tcp.Writer;
using Shared.Core.Extender;
using Shared.Core.MapUtils;

namespace BookingServer
{
    public sealed class Trips
    {
        /// <summary>A car farther from the pickup than this is not sent.</summary>
        internal const double SearchMetres = 10000;

        /// <summary>The steps from the car's place to the pickup, the last one the arrival.</summary>
        const int ComingSteps = 8;

        /// <summary>The steps the driver waits at the pickup before the rider is on board.</summary>
        const int WaitingSteps = 2;

        /// <summary>The steps from the pickup to the end, shared by the legs.</summary>
        const int RideSteps = 10;

        /// <summary>Without a destination the car drives this far from the pickup, to the north-east.</summary>
        const double NoDestinationMetres = 2500;

        const string NoCarText = "Không có xe nào gần điểm đón. Bạn vui lòng đặt lại sau ít phút.";

        readonly ServerData _data;
        readonly Api _api;
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, Server.TcpPort);
        readonly CancellationTokenSource _stopped = new CancellationTokenSource();

        /// <summary>The trips being played and over, by id; guarded by the data's TripLock.</summary>
        readonly Dictionary<string, TripRun> _runs = new Dictionary<string, TripRun>();

        Trips(ServerData data, Api api)
        {
            _data = data;
            _api = api;
        }

        /// <summary>Listens on the trip port, maps the operator's console and stops with the app.</summary>
        public static Trips Start(WebApplication app, ServerData data, Api api)
        {
            var trips = new Trips(data, api);
            _ = data.Fleet;
            trips._listener.Start();
            _ = trips.AcceptAsync();
            app.MapPost("/operator/trips/{tripId}/{action}", (string tripId, string action) => trips.Operate(tripId, action));
            app.Lifetime.ApplicationStopping.Register(trips.Stop);
            return trips;
        }

        void Stop()
        {
            _stopped.Cancel();
            _listener.Stop();
        }

        async Task AcceptAsync()
        {
            while (!_stopped.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync(_stopped.Token);
                }
                catch (Exception e) when (e is OperationCanceledException || e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                _ = ServeAsync(new Connection(client));
            }
        }

        /// <summary>Reads the app's messages until it goes; its trip goes on and waits for a resume.</summary>
        async Task ServeAsync(Connection connection)
        {
            try
            {
                var reader = new StreamReader(connection.Stream, Encoding.UTF8);
                string line;
                while ((line = await reader.ReadLineAsync(_stopped.Token)) != null)
                    Receive(connection, line);
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is OperationCanceledException)
            {
            }
            finally
            {
                connection.Close();
                lock (_data.TripLock)
                {
                    if (connection.Run?.Connection == connection)
                        connection.Run.Connection = null;
                }
            }
        }

        void Receive(Connection connection, string line)
        {
            var parts = line.Trim().Split(' ');
            if (parts.Length != 2)
                return;
            try
            {
                switch (parts[0])
                {
                    case nameof(ClientBookingProperty):
                        Book(connection, StringExtender.Deserialize<ClientBookingProperty>(parts[1]));
                        break;
                    case nameof(ClientResumeProperty):
                        Resume(connection, StringExtender.Deserialize<ClientResumeProperty>(parts[1]));
                        break;
                    case nameof(ClientCancelPropertyExtension):
                        Cancel(connection, StringExtender.Deserialize<ClientCancelPropertyExtension>(parts[1]));
                        break;
                    case nameof(ClientMeetCarProperty):
                        MeetCar(connection, StringExtender.Deserialize<ClientMeetCarProperty>(parts[1]));
                        break;
                    case nameof(ClientRatingProperty):
                        Rate(connection, StringExtender.Deserialize<ClientRatingProperty>(parts[1]));
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is EndOfStreamException || e is ArgumentException)
            {
                Console.WriteLine($"trip channel: unreadable {parts[0]}: {e.Message}");
            }
        }

        /// <summary>
        /// Prices the trip as the price check does (the low end of the booked vehicle type's fare)
        /// and answers Accepted; a car is looked for at the next step. A booking the price check
        /// refuses gets NoCar with its reason.
        /// </summary>
        void Book(Connection connection, ClientBookingProperty booking)
        {
            Api.BookingTrip priced;
            try
            {
                priced = _api.PriceTrip(null, new CheckPriceAndSaleOffCodeRequestV5
                {
                    PhoneNumber = booking.Phone,
                    CompanyId = booking.CompanyId,
                    RouteId = booking.RouteId,
                    CarType = booking.VehicleId,
                    CoordinateLat = booking.SrcLat,
                    CoordinateLong = booking.SrcLng,
                    ToCoordinateLat = booking.DstLat,
                    ToCoordinateLong = booking.DstLng,
                    ToCoordinateLat2 = booking.Dst2Lat,
                    ToCoordinateLong2 = booking.Dst2Lng
                });
            }
            catch (ApiException refusal)
            {
                connection.Post(Line(new TripEventProperty { Event = TripEvent.NoCar, Message = refusal.Message }));
                return;
            }
            var fare = priced.Fares.FirstOrDefault(f => f.Price.VehicleId == booking.VehicleId);
            lock (_data.TripLock)
            {
                var trip = _data.AddTrip(booking, priced.Company.CompanyKey, fare.Min);
                var run = new TripRun { Trip = trip, Price = fare.Price, Legs = Legs(booking) };
                _runs[trip.Id] = run;
                Bind(connection, run);
                Console.WriteLine($"trip {trip.Id}: {booking.Phone} from {booking.SrcAddress} to {(Has(booking.DstLat, booking.DstLng) ? booking.DstAddress : "(no destination)")}");
                Send(run, new TripEventProperty { Event = TripEvent.Accepted, Price = trip.Fare });
                _ = PlayAsync(run);
            }
        }

        /// <summary>This connection follows the trip from now on and gets its last event again.</summary>
        void Resume(Connection connection, ClientResumeProperty resume)
        {
            lock (_data.TripLock)
            {
                if (resume.TripId == null || !_runs.TryGetValue(resume.TripId, out var run))
                    return;
                Bind(connection, run);
                if (run.Trip.LastEvent != null)
                    connection.Post(Line(run.Trip.LastEvent));
            }
        }

        /// <summary>The rider cancels: any time before Done; the driver is free again.</summary>
        void Cancel(Connection connection, ClientCancelPropertyExtension cancel)
        {
            lock (_data.TripLock)
            {
                var run = connection.Run;
                if (run == null || run.Trip.State == TripState.Done || run.Trip.State == TripState.Cancelled)
                    return;
                var trip = run.Trip;
                FreeDriver(trip);
                trip.CancelReasonId = cancel.ReasonId;
                trip.CancelReason = !string.IsNullOrWhiteSpace(cancel.ReasonDes) ? cancel.ReasonDes
                    : _data.Booking.CancelReasons.FirstOrDefault(reason => reason.ReasonId == cancel.ReasonId)?.Vi;
                trip.State = TripState.Cancelled;
                Send(run, new TripEventProperty { Event = TripEvent.Cancelled });
            }
        }

        /// <summary>After PickedUp: a rider who did not meet the car gets another one at the pickup; with none left, the trip ends.</summary>
        void MeetCar(Connection connection, ClientMeetCarProperty meet)
        {
            lock (_data.TripLock)
            {
                var run = connection.Run;
                if (run == null || run.Trip.State != TripState.OnBoard || meet.IsMet)
                    return;
                if (!Redispatch(run))
                {
                    FreeDriver(run.Trip);
                    run.Trip.State = TripState.NoCar;
                    Send(run, new TripEventProperty { Event = TripEvent.NoCar, Message = NoCarText });
                }
            }
        }

        /// <summary>
        /// Once the trip has its car: the rider rates on meeting the car or at the end (Done); the
        /// rating is kept and averages with the driver's.
        /// </summary>
        void Rate(Connection connection, ClientRatingProperty rating)
        {
            lock (_data.TripLock)
            {
                var run = connection.Run;
                if (run == null || !(run.Trip.State is TripState.Coming or TripState.Waiting or TripState.OnBoard or TripState.Done)
                    || rating.Rating < 1 || rating.Rating > 5)
                    return;
                var trip = run.Trip;
                if (trip.Rating == 0)
                {
                    trip.Rating = rating.Rating;
                    trip.RatingContent = rating.Content;
                    if (trip.Driver != null)
                        trip.Driver.Rating = (trip.Driver.Rating + rating.Rating) / 2;
                }
                Send(run, new TripEventProperty { Event = TripEvent.Rated, Rating = trip.Rating });
            }
        }

        /// <summary>
        /// redispatch: another free car comes to the pickup (409 when there is none);
        /// driver-cancel: the driver gives the trip up and another car is looked for;
        /// driver-lost: the car is lost and the trip ends. 404 for an unknown trip or action,
        /// 409 for a trip that is over or has no driver.
        /// </summary>
        IResult Operate(string tripId, string action)
        {
            lock (_data.TripLock)
            {
                if (!_runs.TryGetValue(tripId, out var run))
                    return Results.NotFound();
                var trip = run.Trip;
                action = action.ToLowerInvariant();
                if (action != "redispatch" && action != "driver-cancel" && action != "driver-lost")
                    return Results.NotFound();
                if (trip.IsOver || trip.Driver == null)
                    return Results.Text($"Chuyến {trip.Id} đang {trip.State}, không có tài xế", "text/plain; charset=utf-8", statusCode: StatusCodes.Status409Conflict);
                switch (action)
                {
                    case "redispatch":
                        if (!Redispatch(run))
                            return Results.Text($"Không còn xe nào khác gần điểm đón của chuyến {trip.Id}", "text/plain; charset=utf-8", statusCode: StatusCodes.Status409Conflict);
                        break;
                    case "driver-cancel":
                        FreeDriver(trip);
                        trip.Driver = null;
                        trip.State = TripState.Searching;
                        Send(run, new TripEventProperty { Event = TripEvent.DriverCancelled });
                        break;
                    default:
                        FreeDriver(trip);
                        trip.State = TripState.DriverLost;
                        Send(run, new TripEventProperty { Event = TripEvent.DriverLost });
                        break;
                }
                return Results.Text(JsonConvert.SerializeObject(new { TripId = trip.Id, State = trip.State.ToString(), Driver = trip.Driver?.Name }), "application/json");
            }
        }

        /// <summary>One step at a time until the trip is over.</summary>
        async Task PlayAsync(TripRun run)
        {
            try
            {
                while (true)
                {
                    await Task.Delay(_data.Fleet.StepMilliseconds, _stopped.Token);
                    lock (_data.TripLock)
                    {
                        if (run.Trip.IsOver)
                            return;
                        Step(run);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>What the driver does in one step; called under TripLock.</summary>
        void Step(TripRun run)
        {
            var trip = run.Trip;
            var booking = trip.Booking;
            switch (trip.State)
            {
                case TripState.Searching:
                    var driver = NearestFreeDriver(run);
                    if (driver == null)
                    {
                        trip.State = TripState.NoCar;
                        Send(run, new TripEventProperty { Event = TripEvent.NoCar, Message = NoCarText });
                        return;
                    }
                    Assign(run, driver);
                    Send(run, DriverEvent(TripEvent.CarFound, driver));
                    break;
                case TripState.Coming:
                    run.Tick++;
                    MoveCar(run, booking.SrcLat, booking.SrcLng, (double)run.Tick / ComingSteps);
                    if (run.Tick < ComingSteps)
                    {
                        Send(run, CarEvent(TripEvent.CarMoved, trip.Driver));
                        return;
                    }
                    trip.State = TripState.Waiting;
                    run.Tick = 0;
                    Send(run, CarEvent(TripEvent.DriverArrived, trip.Driver));
                    break;
                case TripState.Waiting:
                    if (++run.Tick < WaitingSteps)
                        return;
                    trip.State = TripState.OnBoard;
                    StartLeg(run, 0);
                    Send(run, CarEvent(TripEvent.PickedUp, trip.Driver));
                    break;
                case TripState.OnBoard:
                    var legSteps = (int)Math.Ceiling((double)RideSteps / run.Legs.Count);
                    var end = run.Legs[run.Leg];
                    run.Tick++;
                    MoveCar(run, end.Lat, end.Lng, (double)run.Tick / legSteps);
                    if (run.Tick < legSteps)
                    {
                        Send(run, CarEvent(TripEvent.CarMoved, trip.Driver));
                        return;
                    }
                    if (run.Leg + 1 < run.Legs.Count)
                    {
                        StartLeg(run, run.Leg + 1);
                        Send(run, CarEvent(TripEvent.SecondStop, trip.Driver));
                        return;
                    }
                    if (!Has(booking.DstLat, booking.DstLng))
                        trip.Fare = run.Price == null ? 0 : Api.Fare(run.Price, SphericalUtil.ComputeDistanceBetween(booking.SrcLat, booking.SrcLng, end.Lat, end.Lng));
                    FreeDriver(trip);
                    trip.State = TripState.Done;
                    var done = CarEvent(TripEvent.Done, trip.Driver);
                    done.Price = trip.Fare;
                    Send(run, done);
                    break;
            }
        }

        /// <summary>Another free car for the trip comes to the pickup; false when there is none (nothing changes then).</summary>
        bool Redispatch(TripRun run)
        {
            var driver = NearestFreeDriver(run);
            if (driver == null)
                return false;
            FreeDriver(run.Trip);
            Assign(run, driver);
            Send(run, DriverEvent(TripEvent.Redispatched, driver));
            return true;
        }

        /// <summary>The nearest free car of the booked vehicle type and the trip's company within reach of the pickup, never one the trip had.</summary>
        DriverRecord NearestFreeDriver(TripRun run)
        {
            var trip = run.Trip;
            return _data.Fleet.Drivers
                .Where(driver => driver.TripId == null && !run.FormerDrivers.Contains(driver.DriverId)
                    && driver.VehicleId == trip.Booking.VehicleId && driver.CompanyKey == trip.CompanyKey)
                .Select(driver => (Driver: driver, Metres: SphericalUtil.ComputeDistanceBetween(driver.Lat, driver.Lng, trip.Booking.SrcLat, trip.Booking.SrcLng)))
                .Where(pair => pair.Metres <= SearchMetres)
                .OrderBy(pair => pair.Metres)
                .Select(pair => pair.Driver)
                .FirstOrDefault();
        }

        /// <summary>The driver takes the trip and sets off from where the car is.</summary>
        static void Assign(TripRun run, DriverRecord driver)
        {
            driver.TripId = run.Trip.Id;
            run.FormerDrivers.Add(driver.DriverId);
            run.Trip.Driver = driver;
            run.Trip.State = TripState.Coming;
            run.Tick = 0;
            run.FromLat = driver.Lat;
            run.FromLng = driver.Lng;
        }

        static void FreeDriver(TripRecord trip)
        {
            if (trip.Driver != null && trip.Driver.TripId == trip.Id)
                trip.Driver.TripId = null;
        }

        static void StartLeg(TripRun run, int leg)
        {
            run.Leg = leg;
            run.Tick = 0;
            run.FromLat = run.Trip.Driver.Lat;
            run.FromLng = run.Trip.Driver.Lng;
        }

        /// <summary>The car goes the fraction of the way from where the move started to the point.</summary>
        static void MoveCar(TripRun run, double lat, double lng, double fraction)
        {
            fraction = Math.Min(1, fraction);
            run.Trip.Driver.Lat = run.FromLat + (lat - run.FromLat) * fraction;
            run.Trip.Driver.Lng = run.FromLng + (lng - run.FromLng) * fraction;
        }

        /// <summary>The destinations; without one, a point NoDestinationMetres away, where the rider gets off.</summary>
        static List<(double Lat, double Lng)> Legs(ClientBookingProperty booking)
        {
            if (!Has(booking.DstLat, booking.DstLng))
            {
                var side = NoDestinationMetres / Math.Sqrt(2);
                return new List<(double Lat, double Lng)>
                {
                    (booking.SrcLat + side / 111320, booking.SrcLng + side / (111320 * Math.Cos(booking.SrcLat * Math.PI / 180)))
                };
            }
            var legs = new List<(double Lat, double Lng)> { (booking.DstLat, booking.DstLng) };
            if (Has(booking.Dst2Lat, booking.Dst2Lng))
                legs.Add((booking.Dst2Lat, booking.Dst2Lng));
            return legs;
        }

        static bool Has(double lat, double lng) => lat != 0 && lng != 0;

        static TripEventProperty CarEvent(TripEvent tripEvent, DriverRecord driver) =>
            new TripEventProperty { Event = tripEvent, Lat = driver.Lat, Lng = driver.Lng };

        static TripEventProperty DriverEvent(TripEvent tripEvent, DriverRecord driver) => new TripEventProperty
        {
            Event = tripEvent,
            DriverName = driver.Name,
            DriverPhone = driver.Phone,
            AvatarLink = driver.AvatarLink,
            Rating = driver.Rating,
            VehiclePlate = driver.Plate,
            VehicleName = driver.VehicleName,
            Lat = driver.Lat,
            Lng = driver.Lng
        };

        /// <summary>The connection follows the trip; the one that followed it before does not any more.</summary>
        static void Bind(Connection connection, TripRun run)
        {
            if (connection.Run?.Connection == connection)
                connection.Run.Connection = null;
            if (run.Connection != null && run.Connection != connection)
                run.Connection.Run = null;
            connection.Run = run;
            run.Connection = connection;
        }

        /// <summary>Keeps the event as the trip's last and sends it on the trip's connection, if it has one; called under TripLock.</summary>
        static void Send(TripRun run, TripEventProperty tripEvent)
        {
            tripEvent.TripId = run.Trip.Id;
            run.Trip.LastEvent = tripEvent;
            run.Connection?.Post(Line(tripEvent));
        }

        static string Line(TripEventProperty tripEvent) => nameof(TripEventProperty) + " " + StringExtender.SerializeToString(tripEvent);

        /// <summary>A trip being played: its record and the driver's plan; guarded by TripLock.</summary>
        sealed class TripRun
        {
            public TripRecord Trip { get; set; }

            /// <summary>The booked vehicle type's prices at the company, for a fare from the distance driven.</summary>
            public SyncPrice Price { get; set; }

            public List<(double Lat, double Lng)> Legs { get; set; }
            public int Leg { get; set; }

            /// <summary>The steps taken in the current move or wait.</summary>
            public int Tick { get; set; }

            /// <summary>Where the current move started.</summary>
            public double FromLat { get; set; }
            public double FromLng { get; set; }

            /// <summary>The drivers the trip had: a redispatch or a driver's cancel sends another.</summary>
            public HashSet<int> FormerDrivers { get; } = new HashSet<int>();

            /// <summary>The connection that follows the trip, or null until a resume.</summary>
            public Connection Connection { get; set; }
        }

        /// <summary>An app's connection: lines go out in the order posted; a write that fails closes it and drops the rest.</summary>
        sealed class Connection
        {
            readonly TcpClient _client;
            readonly Channel<string> _outbox = Channel.CreateUnbounded<string>(new UnboundedChannelOptions { SingleReader = true });

            public Connection(TcpClient client)
            {
                _client = client;
                Stream = client.GetStream();
                _ = PumpAsync();
            }

            public NetworkStream Stream { get; }

            /// <summary>The trip the connection follows; guarded by TripLock.</summary>
            public TripRun Run { get; set; }

            public void Post(string line) => _outbox.Writer.TryWrite(line);

            public void Close()
            {
                _outbox.Writer.TryComplete();
                _client.Close();
            }

            async Task PumpAsync()
            {
                var writer = new StreamWriter(Stream, new UTF8Encoding(false)) { NewLine = "\n" };
                try
                {
                    await foreach (var line in _outbox.Reader.ReadAllAsync())
                    {
                        await writer.WriteLineAsync(line);
                        await writer.FlushAsync();
                    }
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    Close();
                }
            }
        }
    }
}
