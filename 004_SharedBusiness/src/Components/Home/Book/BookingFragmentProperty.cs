using System;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>
    /// The rows and buttons of a booking step: the pickup and the two destinations, the booking
    /// button, the notice of the route, and what the step shows when the pickup lies outside
    /// every region the app serves (IsSupport false).
    /// </summary>
    public class BookingFragmentProperty : BindableBase
    {
        private AddressLayoutViewModel _srcAddressVm;
        private AddressLayoutViewModel _dstAddressVm;
        private AddressLayoutViewModel _dstAddressVm2;
        private LabelViewModel _routeNotification = new LabelViewModel { IsVisible = false };
        private ViewViewModel _myLocationViewModel;
        private LabelLabelViewModel<string, string, View> _bookingButton;
        private View _selectCompanyButton;
        private View _shoppingCardView;
        private View _stepContent;
        private bool _showStepContent;
        private bool _isSupport = true;

        public AddressLayoutViewModel SrcAddressVm
        {
            get => _srcAddressVm;
            set => SetProperty(ref _srcAddressVm, value);
        }

        public AddressLayoutViewModel DstAddressVm
        {
            get => _dstAddressVm;
            set => SetProperty(ref _dstAddressVm, value);
        }

        public AddressLayoutViewModel DstAddressVm2
        {
            get => _dstAddressVm2;
            set => SetProperty(ref _dstAddressVm2, value);
        }

        public LabelViewModel RouteNotification
        {
            get => _routeNotification;
            set => SetProperty(ref _routeNotification, value);
        }

        public ViewViewModel MyLocationViewModel
        {
            get => _myLocationViewModel;
            set => SetProperty(ref _myLocationViewModel, value);
        }

        /// <summary>The booking button: Text, Command, and the view drawn for it (Model).</summary>
        public LabelLabelViewModel<string, string, View> BookingButton
        {
            get => _bookingButton;
            set => SetProperty(ref _bookingButton, value);
        }

        public View SelectCompanyButton
        {
            get => _selectCompanyButton;
            set => SetProperty(ref _selectCompanyButton, value);
        }

        public View ShoppingCardView
        {
            get => _shoppingCardView;
            set => SetProperty(ref _shoppingCardView, value);
        }

        public View StepContent
        {
            get => _stepContent;
            set => SetProperty(ref _stepContent, value);
        }

        public bool ShowStepContent
        {
            get => _showStepContent;
            set => SetProperty(ref _showStepContent, value);
        }

        public bool IsSupport
        {
            get => _isSupport;
            set => SetProperty(ref _isSupport, value);
        }

        public void SetFromAddressText(string text)
        {
            SrcAddressVm.Text = text;
        }

        /// <summary>The destination row's text while no destination is chosen; nothing to clear.</summary>
        public void SetToAddressText(string text)
        {
            DstAddressVm.Text = text;
            DstAddressVm.IsVisibleRight = false;
        }

        /// <summary>A chosen destination: its text, and the right icon to act on it.</summary>
        public void SetDstAddressTextAndRightIcon(string text)
        {
            DstAddressVm.Text = text;
            DstAddressVm.IsVisibleRight = true;
        }

        public void SetDstAddress2TextAndRightIcon(string text)
        {
            if (DstAddressVm2 == null) return;
            DstAddressVm2.Text = text;
            DstAddressVm2.IsVisible = true;
            DstAddressVm2.IsVisibleRight = true;
        }

        /// <summary>The destination's row and pin; the invitation to choose one, and no route line, while there is none.</summary>
        public void ShowDstAddress(BaAddress dstAddress, ActiveBookedStore activeBooked, MapManager manager)
        {
            if (!activeBooked.IsValidDstAddress())
            {
                SetToAddressText(activeBooked.Resource?.BookSelectAddressToBtn ?? Strings.BookSelectedAddressToBtn);
                manager.RemoveEndMarker();
                manager.ClearPolyline();
                return;
            }

            SetDstAddressTextAndRightIcon(UiUtils.UpdateAddress(dstAddress));
            manager.DrawEndMarker(dstAddress, dstAddress.Name, DstAddressVm.Marker);
        }

        /// <summary>The second stop's row and pin; the row is hidden while there is no second stop.</summary>
        public void ShowDstAddress2(BaAddress dstAddress2, BaAddress dstAddress, MapManager manager)
        {
            if (DstAddressVm2 == null) return;
            if (dstAddress2 == null || dstAddress2.IsOrigin() || dstAddress == null || dstAddress.IsOrigin())
            {
                DstAddressVm2.IsVisible = false;
                manager.RemoveEndMarker2();
                return;
            }

            SetDstAddress2TextAndRightIcon(UiUtils.UpdateAddress(dstAddress2));
            manager.DrawEndMarker2(dstAddress2, dstAddress2.Name);
        }

        /// <summary>Searches the destination; the address found is shown, then action runs.</summary>
        public void ShowSearchDstAddress(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            BookingUtils.SearchToAddress(address =>
            {
                ShowDstAddress(activeBooked.DstAddress, activeBooked, manager);
                action?.Invoke();
            }, FavoriteSearch.None);
        }

        /// <summary>Searches the second stop; the address found is shown, then action runs.</summary>
        public void ShowSearchDstAddress2(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            PageMap.ShowSearchAddressPage(new SearchAddressPageParams
            {
                CurrentAddress = activeBooked.DstAddress2,
                DefaultAddress = activeBooked.SrcAddress,
                Source = SourceSearch.To,
                FavoriteSearch = FavoriteSearch.None,
                Back = PageMap.Back,
                HandleAddress = (address, searchText) =>
                {
                    activeBooked.DstAddress2 = address;
                    ShowDstAddress2(activeBooked.DstAddress2, activeBooked.DstAddress, manager);
                    action?.Invoke();
                }
            });
        }

        /// <summary>
        /// The right icon of the destination row: with a second stop it swaps the two stops;
        /// without a destination it searches one; else it adds a second stop.
        /// </summary>
        public void TapRightDstAddressExecute(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            if (activeBooked.IsValidDstAddress2())
            {
                SwapAddress1ToAddress2(manager, activeBooked, action);
            }
            else if (!activeBooked.IsValidDstAddress())
            {
                ShowSearchDstAddress(manager, activeBooked, action);
            }
            else
            {
                ShowSearchDstAddress2(manager, activeBooked, action);
            }
        }

        /// <summary>The second stop becomes the first and the first the second; then action runs.</summary>
        public void SwapAddress1ToAddress2(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            var dstAddress = activeBooked.DstAddress;
            activeBooked.DstAddress = activeBooked.DstAddress2;
            activeBooked.DstAddress2 = dstAddress;
            ShowDstAddress(activeBooked.DstAddress, activeBooked, manager);
            ShowDstAddress2(activeBooked.DstAddress2, activeBooked.DstAddress, manager);
            action?.Invoke();
        }

        /// <summary>Takes the second stop off the booking and the map, then action runs; the row stays until it hides it.</summary>
        public void RemoveDstAddress2Execute(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            activeBooked.ResetDstAddress2();
            manager.RemoveEndMarker2();
            if (DstAddressVm2 != null)
            {
                DstAddressVm2.Text = string.Empty;
            }

            action?.Invoke();
        }

        public void ClearDstAddress2(ActiveBookedStore activeBooked)
        {
            activeBooked.ResetDstAddress2();
            if (DstAddressVm2 == null) return;
            DstAddressVm2.Text = string.Empty;
            DstAddressVm2.IsVisible = false;
        }
    }
}
