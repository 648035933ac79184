using System;
using Shared.Business.Components.History;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;

namespace Shared.Business.PartnerComponents.GalteTix.History
{
    /// <summary>
    /// The history tab of the GalteTix home: the customer's past trips from the server's online
    /// history (HttpMethodConfig.OnlineHistory), loaded when the tab appears or is pulled down.
    /// </summary>
    public class HistoryTabViewGalteTixViewModel : HistoryViewModel, ITabItem, ITabAppear
    {
        private bool _isVisibleHeader;

        public HistoryTabViewGalteTixViewModel()
        {
            ErrorAlert = Strings.HistoryNotBooking;
            WaitState = WaitViewState.NoResult;
        }

        public bool IsVisibleHeader
        {
            get => _isVisibleHeader;
            set => SetProperty(ref _isVisibleHeader, value);
        }

        public void OnTabAppearView()
        {
            WaitState = WaitViewState.Rerun;
            _ = LoadHistory();
        }

        public void OnTabDisappearView()
        {
        }
    }

    /// <summary>
    /// A past trip as its row shows it: the day, from and to, the car and the fare; with a
    /// bookAgain, its "Đặt lại" hands it the trip's pickup and destination.
    /// </summary>
    public class HistoryTripViewModel : BindableBase
    {
        public HistoryTripViewModel(OnlineHistoryItem trip, Action<ScheduleOrder> bookAgain = null)
        {
            DateStr = Utils.ConvertLongToDayHour(trip.BookedTime);
            FromStr = Strings.HistoryAddressFrom + " " + trip.SrcAddress;
            ToStr = Strings.HistoryAddressTo + " " + (string.IsNullOrWhiteSpace(trip.DstAddress) ? Strings.HistoryAddressNotDefine : trip.DstAddress);
            CarStr = Strings.HistoryBookTaxiShx + " " + trip.VehiclePlate;
            MoneyStr = Utils.FormatVndMoney(trip.Money);
            IsBookAgain = bookAgain != null;
            BookAgainCommand = new DelegateCommand(() => bookAgain(new ScheduleOrder
            {
                SrcAddress = new BaAddress { Lat = trip.SrcLat.Float(), Lng = trip.SrcLng.Float(), Name = trip.SrcAddress, FormattedAddress = trip.SrcAddress },
                DstAddress = new BaAddress { Lat = trip.DstLat.Float(), Lng = trip.DstLng.Float(), Name = trip.DstAddress, FormattedAddress = trip.DstAddress }
            }), 500);
        }

        public string DateStr { get; }
        public string FromStr { get; }
        public string ToStr { get; }
        public string CarStr { get; }
        public string MoneyStr { get; }
        public bool IsBookAgain { get; }
        public DelegateCommand BookAgainCommand { get; }
    }
}
