/*
 * Runs one booked trip over a TcpChannel. The constructor attaches the channel's handlers and
 * opens it with a booking built from the session's active booking; after that, OnTripEvent turns
 * each server event into toasts, map markers, dialogs and fragment changes on the controller's
 * page. The rider's cancel, rating and car confirmation go out on the same channel. Close tears
 * down the channel and the map and detaches this instance from the page, and EndTrip also returns
 * the page to the booking form.
 */
using System.Linq;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Tcp;
using Shared.Connect.Tcp.Reader;
using Shared.Connect.Tcp.Writer;
using Shared.Core.Dialog;
using Shared.Core.JLocation;
using Shared.Core.MapUtils;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.ViewCar.TcpProcess
{
    /// <summary>
    /// The booked trip's channel to the booking server: it sends the booking the confirm step
    /// built and the rider's requests, and turns the trip's events into the trip's screens.
    /// </summary>
    public class ViewCarTcpProcess
    {
        /// <summary>Farther than this from the car, the rider is asked whether it is the right car.</summary>
        private const double MeetCarDistance = 200;

        /// <summary>
        /// Open is called only in the constructor, so once this channel is closed a new trip needs
        /// a new ViewCarTcpProcess.
        /// </summary>
        private readonly TcpChannel _channel = new TcpChannel();
        /// <summary>
        /// Set by the Accepted event; before that, a reconnect sends a resume with no trip id.
        /// </summary>
        private string _tripId;

        public ViewCarTcpProcess(BookingPageViewModel controller)
        {
            Controller = controller;
            // The handlers are attached before Open so that events from the opening are not
            // missed.
            _channel.Received += OnTripEvent;
            // After a reconnect the channel asks to resume this trip by id instead of sending the
            // booking again.
            _channel.Reconnected += () => _channel.Send(new ClientResumeProperty { TripId = _tripId });
            // The booking is read from the session once, here; later changes to ActiveBooked do
            // not change what was sent.
            _channel.Open(CreateBooking());
        }

        /// <summary>The home page whose steps the trip's events change.</summary>
        public BookingPageViewModel Controller { get; }

        /// <summary>The server's notice when the trip found no car.</summary>
        public string NoCarMessage { get; private set; }

        /// <summary>
        /// Read on every access, so every member below follows whatever booking the session holds
        /// at that moment.
        /// </summary>
        private static ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        /// <summary>
        /// With no resource on the booking, a new default TripResource supplies the texts.
        /// </summary>
        private static TripResource Resource => ActiveBooked.Resource ?? new TripResource();

        /// <summary>The rider cancels with the reason given; the booking form comes back once the server has done it.</summary>
        public void CancelTrip(ClientCancelPropertyExtension reason)
        {
            // When the send goes out, the rider only gets a waiting toast and the trip stays open
            // for the server's answer; when it fails, the trip ends locally at once and the
            // booking form comes back.
            if (_channel.Send(reason))
                Toast.Show(Resource.ViewCarWaitingCancel);
            else
                EndTrip(BookingFragmentByTrip.BackFromViewCar);
        }

        /// <summary>Sends the rider's rating of the driver; true when it went. The trip's channel is then closed.</summary>
        public bool SendRating(int rating, string content)
        {
            // The send result is kept so it can be returned after Close, which runs whether or not
            // the rating went out.
            var sent = _channel.Send(new ClientRatingProperty { Rating = rating, Content = content });
            Close();
            return sent;
        }

        /// <summary>Leaves the trip: its channel is closed, its pins and its car leave the map, and the page has no trip any more.</summary>
        public void Close()
        {
            _channel.Close();
            Controller.MapManager?.Clear();
            // Detaches only when the page still points at this instance, so closing an older trip
            // cannot drop a newer one the page has since started.
            if (Controller.ViewCarTcpProcess == this)
                Controller.ViewCarTcpProcess = null;
        }

        private static ClientBookingProperty CreateBooking()
        {
            var user = SessionStore.User;
            // The fare is the child price whose CarType equals the chosen vehicle id; with no list
            // or no match, Price is sent as 0.
            var price = ActiveBooked.ChildPrices?.FirstOrDefault(p => p.CarType == ActiveBooked.VehicleType?.VehicleId);
            return new ClientBookingProperty
            {
                CustomerId = user.Id,
                Phone = user.Phone,
                CompanyId = ActiveBooked.Company?.CompanyKey ?? 0,
                RouteId = ActiveBooked.Route?.RouteId ?? 0,
                VehicleId = ActiveBooked.VehicleType?.VehicleId ?? 0,
                SrcLat = ActiveBooked.SrcAddress.Lat,
                SrcLng = ActiveBooked.SrcAddress.Lng,
                SrcAddress = ActiveBooked.SrcAddress.FormattedAddress,
                DstLat = ActiveBooked.IsValidDstAddress() ? ActiveBooked.DstAddress.Lat : 0,
                DstLng = ActiveBooked.IsValidDstAddress() ? ActiveBooked.DstAddress.Lng : 0,
                DstAddress = ActiveBooked.IsValidDstAddress() ? ActiveBooked.DstAddress.FormattedAddress : null,
                Dst2Lat = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.Lat : 0,
                Dst2Lng = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.Lng : 0,
                Dst2Address = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.FormattedAddress : null,
                Price = price?.Price ?? 0,
                SaleCode = ActiveBooked.IsValidPromotion() ? ActiveBooked.PromotionStore.Code : null,
                PaymentMethod = ActiveBooked.OrderTrip?.PaymentMethod ?? 0,
                OtherName = ActiveBooked.OtherUser?.Name,
                OtherPhone = ActiveBooked.OtherUser?.Phone,
                Comment = ActiveBooked.Comment,
                BookTripType = (int)ActiveBooked.BookTripType
            };
        }

        private void OnTripEvent(TripEventProperty tripEvent)
        {
            // Taken before the switch from the stored vehicle, so CarFound and Redispatched, which
            // replace the vehicle in TakeDriver, use the event's plate instead.
            var plate = ActiveBooked.VehicleInfo?.VehiclePlate;
            switch (tripEvent.Event)
            {
                case TripEvent.Accepted:
                    _tripId = tripEvent.TripId;
                    Toast.Show(Strings.BookReceiveTaxiNote2);
                    break;
                case TripEvent.CarFound:
                case TripEvent.Redispatched:
                    TakeDriver(tripEvent);
                    // Both events store the new driver and show the driver fragment; only the
                    // toast text differs, and both texts get the event's plate.
                    Toast.Show(string.Format(tripEvent.Event == TripEvent.CarFound ? Resource.BookCarInfoDescription : Resource.BookOperatorCancelWrong, tripEvent.VehiclePlate));
                    Controller.NextFragment.ShowViewCarDriverInfoFragment();
                    Controller.MapManager?.DrawCarMarker(new Position(tripEvent.Lat, tripEvent.Lng), tripEvent.VehiclePlate);
                    break;
                case TripEvent.CarMoved:
                case TripEvent.SecondStop:
                    // Moves the car marker to the event's position, labelled with the plate stored
                    // when the driver was taken.
                    Controller.MapManager?.DrawCarMarker(new Position(tripEvent.Lat, tripEvent.Lng), plate);
                    break;
                case TripEvent.NoCar:
                    NoCarMessage = tripEvent.Message;
                    // The page keeps this instance as NoCarTcpProcess before EndTrip clears
                    // ViewCarTcpProcess, so NoCarMessage stays reachable after the channel is
                    // closed.
                    Controller.NoCarTcpProcess = this;
                    EndTrip(BookingFragmentByTrip.BackFromViewCar);
                    break;
                case TripEvent.DriverArrived:
                    Toast.Show(string.Format(Resource.BookCaughtUserDescription, plate));
                    break;
                case TripEvent.PickedUp:
                    CheckMeetCar(tripEvent, plate);
                    break;
                case TripEvent.Done:
                    // The final price is stored only when a vehicle was recorded; otherwise the
                    // event's price is not kept.
                    if (ActiveBooked.VehicleInfo != null)
                        ActiveBooked.VehicleInfo.Price = tripEvent.Price;
                    Toast.Show(Resource.BookDoneSuccessful);
                    Controller.NextFragment.ShowBookingRating();
                    break;
                case TripEvent.DriverCancelled:
                    Toast.Show(Resource.BookDriverCancel);
                    Controller.NextFragment.ShowViewCarFragment(Controller);
                    break;
                case TripEvent.DriverLost:
                    // The channel is closed before the dialog opens: Accept retries through the
                    // page's next fragment, and Cancel returns to the booking form.
                    Close();
                    PairDialog.Current
                        .SetMessage(Resource.BookDriverReLoginFail)
                        .SetAcceptAction(popup => Controller.NextFragment.ShowViewCarFragmentByRetry(Controller))
                        .SetCancelAction(popup => EndTrip(BookingFragmentByTrip.BackFromViewCar))
                        .ShowAsync();
                    break;
                case TripEvent.Cancelled:
                    // Ends the trip the same way a failed cancel send does.
                    EndTrip(BookingFragmentByTrip.BackFromViewCar);
                    break;
            }
        }

        private static void TakeDriver(TripEventProperty tripEvent)
        {
            // The driver and vehicle are replaced whole on every CarFound or Redispatched, so
            // after a redispatch nothing of the earlier driver remains and the vehicle's Price
            // starts at its default.
            ActiveBooked.DriverInfo = new DriverInfo
            {
                Name = tripEvent.DriverName,
                Phone = tripEvent.DriverPhone,
                AvatarLink = tripEvent.AvatarLink,
                Rating = tripEvent.Rating,
                VehicleName = tripEvent.VehicleName
            };
            ActiveBooked.VehicleInfo = new VehicleInfo
            {
                VehiclePlate = tripEvent.VehiclePlate,
                VehicleName = tripEvent.VehicleName,
                CurrentLocation = new Position(tripEvent.Lat, tripEvent.Lng)
            };
        }

        /// <summary>
        /// The driver says the rider is on board: a rider far from the car is asked whether it is the
        /// right car, and a "no" reports the wrong car.
        /// </summary>
        private async void CheckMeetCar(TripEventProperty tripEvent, string plate)
        {
            // A fix of the device now (SessionStore follows it): the rider may have moved since booking.
            await FuseLocationService.GetLocationWaitingAsync();
            // With the location from the fix awaited above, a rider 250 m from the car's position
            // counts as far and is asked; at 150 m the rider only gets a toast.
            var rider = SessionStore.CurrentLocation;
            // A location for which IsOrigin is true counts as not far, so without a usable fix the
            // rider is never asked.
            var far = !rider.IsOrigin()
                && SphericalUtil.ComputeDistanceBetween(rider.Latitude, rider.Longitude, tripEvent.Lat, tripEvent.Lng) > MeetCarDistance;
            if (!far)
            {
                Toast.Show(Resource.BookAlertCaughtUserNotDriverInfo);
                return;
            }
            PairDialog.Current
                .SetMessage(string.Format(Resource.BookMeetCarConfirm, plate))
                .SetAcceptLabel(Resource.BookButtonMeetCar)
                .SetAcceptAction(popup => _channel.Send(new ClientMeetCarProperty { IsMet = true }))
                .SetCancelAction(popup =>
                {
                    _channel.Send(new ClientMeetCarProperty { IsMet = false });
                    Toast.Show(Resource.MissDriver);
                })
                .ShowAsync();
        }

        private void EndTrip(BookingFragmentByTrip back)
        {
            // Close runs first, so the page no longer holds this trip when the booking fragment
            // shows.
            Close();
            Controller.NextFragment.ShowBookingFragmentOfTrip(back);
        }
    }
}
