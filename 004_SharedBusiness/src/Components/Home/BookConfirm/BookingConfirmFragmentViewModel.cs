/*
 * The constructor builds ConfirmBookingProperty, whose vehicle-type choice re-prices the trip.
 * SetContent then creates BookingConfirmProcess and lets the chosen reload process fill the step.
 * After that, each change of destination or vehicle type goes to that process for a route or price
 * check. Each check ends by rebuilding the vehicle card from ActiveBooked. BookingConfirmProcess
 * stays null until SetContent, so the lambdas built earlier read it only when they run.
 */
using System.Threading.Tasks;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.BookConfirm.HowRoute;
using Shared.Business.Components.Home.BookConfirm.Reload;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Storage.Bo;
using Shared.Connect.Constant;
using Shared.Core.Binary;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>
    /// The booking step of the book-now style: pickup, destinations, vehicle type, fare and
    /// promotion on one step, booked from it (BookingConfirmProcess) without a confirm step.
    /// </summary>
    public class BookingConfirmFragmentViewModel : BookingFragmentViewModel, IBookingConfirmProcess
    {
        private ConfirmBookingFragmentProperty _confirmBookingProperty;

        public BookingConfirmFragmentViewModel()
        {
            // The chain runs in order. A vehicle type chosen later re-prices the trip without
            // waiting (isChangeAddress false), and InitActiveVehicleTypeModel builds the first
            // card from ActiveBooked before any process exists.
            ConfirmBookingProperty = InitConfirmBookingProperty()
                .InitVehicleType(vehicleType => { _ = RequestPriceAndSaleOffCode(PromotionActionType.Promotion, false); })
                .UpdatePromotion()
                .UpdateRouteNotification()
                .InitActiveVehicleTypeModel();
        }

        public ConfirmBookingFragmentProperty ConfirmBookingProperty
        {
            get => _confirmBookingProperty;
            private set => SetProperty(ref _confirmBookingProperty, value);
        }

        public BookingConfirmProcess BookingConfirmProcess { get; private set; }

        protected virtual ConfirmBookingFragmentProperty InitConfirmBookingProperty()
        {
            // This runs inside the constructor before ConfirmBookingProperty is assigned, so the
            // tap handlers read it at tap time, guarded by ?..
            return new ConfirmBookingFragmentProperty
            {
                PromotionViewModel = new PromotionViewModel(() => ConfirmBookingProperty?.TappedPromotion(BookingConfirmProcess)),
                CallButton = new LabelViewModel(() => ConfirmBookingProperty?.CallCompany(NextFragment), 500),
            };
        }

        protected override AddressLayoutViewModel InitToAddressVm2()
        {
            // Tapping the second destination opens its search, and a place chosen re-prices the
            // trip as an address change.
            return new AddressLayoutViewModel(() =>
            {
                Property.ShowSearchDstAddress2(MapManager, ActiveBooked, async () => await CheckPriceAndSaleOffCode(PromotionActionType.Promotion, true));
            })
            {
                RightCommand = new DelegateCommand(() =>
                {
                    // The right button removes the second destination and re-prices the trip.
                    Property.RemoveDstAddress2Execute(MapManager, ActiveBooked, async () =>
                    {
                        await CheckPriceAndSaleOffCode(PromotionActionType.Promotion, true);
                        // The row is hidden only after the price check ends, so it stays visible
                        // while the check runs.
                        Property.DstAddressVm2.IsVisible = false;
                    });
                }, 500),
                IsVisible = false,
            };
        }

        protected override void InitBookingByRoute()
        {
            // The booking button of the route object is also the one the shared Property shows.
            BookingByRoute = new BookingConfirmFragmentByRoute(this);
            Property.BookingButton = BookingByRoute.BookingButton;
        }

        protected override void InitBookingFragmentNavigate(BookingFragmentParam param)
        {
            // BackFromViewCar is checked first, so it wins when both flags are set; with neither
            // flag set, the step is a fresh start.
            if (param.State.IsFlag(BookingFragmentByTrip.BackFromViewCar))
            {
                BookingFragmentProcessNone = new BookingConfirmProcessBackFromViewCar(this);
            }
            else if (param.State.IsFlag(BookingFragmentByTrip.BookAgainFromHistory))
            {
                BookingFragmentProcessNone = new BookingConfirmProcessBookAgainFromHistory(this);
            }
            else
            {
                BookingFragmentProcessNone = new BookingConfirmProcessStartLoaded(this);
            }
        }

        protected override void SetContent()
        {
            // The process must exist before the reload process, which may price the booking.
            BookingConfirmProcess = new BookingConfirmProcess(BookingPageViewModel, this);
            base.SetContent();
            // Once the reload process has filled ActiveBooked, the promotion and vehicle card are
            // rebuilt from it.
            ConfirmBookingProperty.UpdatePromotion();
            ConfirmBookingProperty.UpdateActiveVehicle();
        }

        /// <summary>A destination chosen: it is shown and the trip priced, here on this step.</summary>
        public override void UpdateToAddress(BaAddress address)
        {
            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
            // A destination that is not valid is shown, but no route is drawn and no price is
            // asked for.
            if (!ActiveBooked.IsValidDstAddress()) return;
            if (IsVisibleHeader())
            {
                Header.SetCloseHeader();
            }

            // The vehicle card is rebuilt whether or not the directions succeed.
            BookingConfirmProcess.ShowDirections(isSuccess => ConfirmBookingProperty.UpdateActiveVehicle());
        }

        protected override void RightToAddressExecute()
        {
            // The base removes the destination; then the drawn route goes and the card loses that
            // route's fare.
            base.RightToAddressExecute();
            BookingConfirmProcess.RemoveDirections();
            ConfirmBookingProperty.UpdateActiveVehicle();
        }

        /// <summary>Books the trip; a schedule is not offered on this step.</summary>
        public void BookingTrip(ScheduleOrder t = null)
        {
            // Only NoPrice is handled here, by asking for the price again; the schedule argument
            // is not used.
            BookingConfirmProcess.ActionBookCar(action =>
            {
                if (action == ActionBookCarEnum.NoPrice)
                {
                    _ = RequestPriceAndSaleOffCode(PromotionActionType.Promotion, false);
                }
            });
        }

        public async Task RequestPriceAndSaleOffCode(PromotionActionType type, bool isChangeAddress)
        {
            await CheckPriceAndSaleOffCode(type, isChangeAddress);
        }

        protected async Task CheckPriceAndSaleOffCode(PromotionActionType type, bool isChangeAddress)
        {
            // Whatever the outcome, the vehicle card is rebuilt from the prices the check leaves
            // in ActiveBooked.
            await BookingConfirmProcess.CheckPriceAndSaleOffCode(type, isChangeAddress, isSuccess => ConfirmBookingProperty.UpdateActiveVehicle(), true);
        }
    }
}
