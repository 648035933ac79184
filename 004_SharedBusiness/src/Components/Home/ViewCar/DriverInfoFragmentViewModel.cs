using Shared.Business.Components.Home.Main;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>
    /// The trip once a driver has taken it: the driver and the car, the trip's addresses with the
    /// second stop (chosen again or removed, then the fare asked again), the call to the driver,
    /// the cancel, and, when the trip is done, the way on to the rating.
    /// </summary>
    public class DriverInfoFragmentViewModel : ViewCarFragmentViewModel
    {
        private View _topView;
        private View _alertView;
        private string _linkAvatar;
        private string _ratingNumber;
        private string _driverName;
        private string _vehicleKind;
        private string _vehiclePlate;
        private bool _isVisibleDriverInfo = true;
        private bool _isVisibleFinish;
        private bool _isVisibleSecurity;
        private bool _isVisibleDetailDriverInfo;

        public DriverInfoFragmentViewModel()
        {
            TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute, 500);
            CallDriverCommand = new DelegateCommand(() => Utils.CallPhone(ActiveBooked.DriverInfo?.Phone), 500);
            CancelBookCommand = new DelegateCommand(CancelBookExecute, 500);
            // The rider has met the car: no cancel any more, the finish button instead.
            NextViewCommand = new DelegateCommand(() =>
            {
                IsVisibleDriverInfo = false;
                IsVisibleFinish = true;
            }, 500);
            TapSosCommand = new DelegateCommand(() => PageMap.NavigationNextPage.ShowCallPopup(), 500);
            DetailDriverInfoCommand = new DelegateCommand(() => UnitDialog.Get().SetTitle(Strings.DriverInformation)
                .SetMessage($"{DriverName}\n{VehicleKind} {VehiclePlate}\n{ActiveBooked.DriverInfo?.Phone}").Show(), 500);
            FinishViewCommand = new DelegateCommand(() => NextFragment.ShowBookingRating(), 500);
            SelectDstAddress2Command = new DelegateCommand(() => SearchToAddress2(address => UpdateDstAddress2()), 500);
            RemoveDstAddress2Command = new DelegateCommand(() =>
            {
                ActiveBooked.ResetDstAddress2();
                UpdateDstAddress2();
            }, 500);
        }

        public DelegateCommand TapMyLocationCommand { get; }
        public DelegateCommand CallDriverCommand { get; }
        public DelegateCommand CancelBookCommand { get; }
        public DelegateCommand FinishViewCommand { get; }
        public DelegateCommand NextViewCommand { get; }
        public DelegateCommand TapSosCommand { get; }
        public DelegateCommand DetailDriverInfoCommand { get; }
        public DelegateCommand SelectDstAddress2Command { get; }
        public DelegateCommand RemoveDstAddress2Command { get; }

        /// <summary>A view the trip puts over the map, at the top.</summary>
        public View TopView
        {
            get => _topView;
            set => SetProperty(ref _topView, value);
        }

        /// <summary>A notice the trip puts above the driver's panel.</summary>
        public View AlertView
        {
            get => _alertView;
            set => SetProperty(ref _alertView, value);
        }

        public string LinkAvatar
        {
            get => _linkAvatar;
            set => SetProperty(ref _linkAvatar, value);
        }

        public string RatingNumber
        {
            get => _ratingNumber;
            set => SetProperty(ref _ratingNumber, value);
        }

        public string DriverName
        {
            get => _driverName;
            set => SetProperty(ref _driverName, value);
        }

        public string VehicleKind
        {
            get => _vehicleKind;
            set => SetProperty(ref _vehicleKind, value);
        }

        public string VehiclePlate
        {
            get => _vehiclePlate;
            set => SetProperty(ref _vehiclePlate, value);
        }

        /// <summary>The cancel and meet-car buttons, while the car is coming.</summary>
        public bool IsVisibleDriverInfo
        {
            get => _isVisibleDriverInfo;
            set => SetProperty(ref _isVisibleDriverInfo, value);
        }

        /// <summary>The finish button, once the trip is done.</summary>
        public bool IsVisibleFinish
        {
            get => _isVisibleFinish;
            set => SetProperty(ref _isVisibleFinish, value);
        }

        public bool IsVisibleSecurity
        {
            get => _isVisibleSecurity;
            set => SetProperty(ref _isVisibleSecurity, value);
        }

        public bool IsVisibleDetailDriverInfo
        {
            get => _isVisibleDetailDriverInfo;
            set => SetProperty(ref _isVisibleDetailDriverInfo, value);
        }

        protected override void SetContent()
        {
            // As on the cancel page: a missing driver leaves the fields empty.
            var driver = ActiveBooked.DriverInfo ?? new DriverInfo();
            DriverName = driver.Name;
            VehicleKind = driver.VehicleName;
            VehiclePlate = ActiveBooked.VehicleInfo?.VehiclePlate;
            LinkAvatar = Utils.IsValidImagePath(driver.AvatarLink) ? driver.AvatarLink : Core.Resources.Images.IcUserMenu;
            RatingNumber = BookingUtils.FormatRating(driver.Rating);
            FromAddress = ActiveBooked.SrcAddress.FormattedAddress;
            ToAddress = ActiveBooked.IsValidDstAddress() ? ActiveBooked.DstAddress.FormattedAddress : null;
            IsVisibleRight2 = true;
            ToAddress2 = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.FormattedAddress : null;
            MapManager?.DrawStartMarker(ActiveBooked.SrcAddress);
        }

        private void TapMyLocationExecute()
        {
            var location = SessionStore.CurrentLocation;
            if (location.Latitude == 0 && location.Longitude == 0)
                MapManager?.MoveCenterCamera(ActiveBooked.SrcAddress);
            else
                MapManager?.MoveCameraToMyLocation(location.Latitude, location.Longitude);
        }

        private void CancelBookExecute()
        {
            PageMap.Next(new TripCancelPage(new TripCancelPageParam
            {
                CallBack = reason => ViewCarTcpProcess?.CancelTrip(reason)
            }));
        }

        /// <summary>The second stop changed: it is shown, and the fare of the trip is asked again.</summary>
        private async void UpdateDstAddress2()
        {
            ToAddress2 = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.FormattedAddress : null;
            await CheckPriceAndSaleOffCode(PromotionActionType.CheckPriceAndSaleOffCodeAPI, null);
        }
    }
}
