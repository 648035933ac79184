/*
 * Drives the booking confirmation screen. Start fills the pickup and drop-off labels from the
 * active booking and redraws the map. After the directions callback fires, it waits two seconds
 * and then requests nearby cars. The location button either recenters on the pickup, when
 * MapUtils.IsBetweenLatLng accepts the current position against it, or moves the pickup to the
 * current position, redraws the route and reverse-geocodes a new label. The static helpers turn
 * booking prices into display text: a "min - max" range when one exists, a single amount
 * otherwise, and empty text whenever the trip distance is not positive.
 */
using System;
using System.Linq;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http;
using Shared.Connect.Model;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.JLocation;
using Shared.Core.Utilities;
using Xamarin.Essentials;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>
    /// ActiveBooked, MapManager and RequestNearCar are not declared here, so they come through
    /// BookingSuperProcess; this class adds confirm-screen behavior on that shared booking state.
    /// </summary>
    public class ConfirmProcess : BookingSuperProcess
    {
        #region ViewModel

        public IConfirmProcess ViewModel { get; set; }
        /// <summary>
        /// Delegates to ViewModel, so ViewModel must be assigned before any Property access; the
        /// constructor does this.
        /// </summary>
        public ConfirmFragmentProperty Property => ViewModel.Property;

        #endregion


        public ConfirmProcess(BookingPageViewModel bookingPageViewModel, IConfirmProcess viewModel) :
            base(bookingPageViewModel)
        {
            ViewModel = viewModel;
        }


        public void Start()
        {
            // An empty or whitespace result from UpdateAddress makes UpdateViewSrcAddress show
            // NoAddress and blank the pickup's FormattedAddress and Name.
            UpdateViewSrcAddress(UiUtils.UpdateAddress(ActiveBooked.SrcAddress));
            if (ActiveBooked.IsValidDstAddress())
            {
                Property.SetDstAddressTextAndRightIcon(UiUtils.UpdateAddress(ActiveBooked.DstAddress));
                // The second destination is only shown when the first one is valid.
                if (ActiveBooked.IsValidDstAddress2())
                {
                    Property.SetDstAddress2TextAndRightIcon(UiUtils.UpdateAddress(ActiveBooked.DstAddress2));
                }
            }
            else
            {
                Property.SetDstAddressTextAndRightIcon(Strings.BookSelectedAddressToBtn);
                // A distance of -1 makes every price formatter below return empty text, so no fare
                // is shown without a destination.
                ActiveBooked.DistanceAb = -1;
            }

            // OnMapReady reads DstAddress.Name and DstAddress2.Name even when they are invalid, so
            // both objects must be non-null here.
            OnMapReady();
            // The callback ignores its argument. The two-second delay runs before the nearby-car
            // request, and only after ShowDirections invokes the callback.
            ViewModel.ShowDirections(async s =>
            {
                await System.Threading.Tasks.Task.Delay(2000);
                RequestNearCarByConfirm();
            });
        }

        private void RequestNearCarByConfirm()
        {
            RequestNearCar();
        }

        /// <summary>
        /// Clearing the map first means repeated calls redraw the markers instead of stacking
        /// duplicates.
        /// </summary>
        public void OnMapReady()
        {
            MapManager.Clear();
            MapManager.DrawStartMarker(ActiveBooked.SrcAddress);
            MapManager.DrawEndMarker(ActiveBooked.DstAddress, ActiveBooked.DstAddress.Name, Property.DstAddressVm.Marker);
            MapManager.DrawEndMarker2(ActiveBooked.DstAddress2, ActiveBooked.DstAddress2.Name);
            MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
        }

        // map
        public async void ActionLocationBtn()
        {
            // Without GPS the user gets a toast and the settings screen, and the booking stays
            // unchanged.
            if (!await FuseLocationService.EnableGps())
            {
                Toast.Show(Strings.GpsNetworkNotGetLocation);
                FuseLocationService.OpenLocationSettings();
                return;
            }

            // A cached position still at origin is treated as unknown. A fresh fix is awaited and
            // stored in SessionStore, so later taps reuse it.
            if (SessionStore.CurrentLocation.IsOrigin())
            {
                var location = await FuseLocationService.GetLocationWaitingAsync();
                if (location.IsOrigin())
                {
                    Toast.Show(Strings.GpsNetworkNotGetLocation);
                    return;
                }

                SessionStore.CurrentLocation = new Position(location.Latitude, location.Longitude);
            }

            // Kiem tra vi tri hien tai co nam trong vung QTCC hay khong
            if (MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng,
                SessionStore.CurrentLocation))
            {
                MapManager.MoveCameraToMyLocation(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
                return;
            }

            // Thay đổi vị trí lấy hàng thành vị trí hiện tại
            var currentLocation = SessionStore.CurrentLocation;
            // The camera moves before the pickup is rewritten. The old route is removed so it is
            // not left pointing at the previous pickup.
            await MapManager.MoveCameraAsync(currentLocation);
            ViewModel.RemoveDirections();

            // Coordinates are narrowed from double to float to match the address model. The start
            // marker is then removed and redrawn at the new point.
            ActiveBooked.SrcAddress.Lat = currentLocation.Latitude.Float();
            ActiveBooked.SrcAddress.Lng = currentLocation.Longitude.Float();
            MapManager.RemoveStartMarker();
            MapManager.DrawStartMarker(ActiveBooked.SrcAddress);
            ViewModel.ShowDirections(b => { });

            // When offline or when geocoding returns null, the fallback at the end blanks the
            // pickup text and shows NoAddress.
            if (Utils.IsNetConnected())
            {
                var address = await new GetAddressController().Post(new BaGeocodingRequest
                {
                    Lat = ActiveBooked.SrcAddress.Lat,
                    Lng = ActiveBooked.SrcAddress.Lng
                });
                if (address != null)
                {
                    ActiveBooked.SrcAddress.FormattedAddress = UiUtils.GetAddress(address);
                    UpdateViewSrcAddress(ActiveBooked.SrcAddress.FormattedAddress);
                    return;
                }
            }

            UpdateViewSrcAddress();
        }


        /// <summary>
        /// A null or whitespace argument clears the stored pickup name and formatted address, as
        /// well as the label; any other text only updates the label.
        /// </summary>
        private void UpdateViewSrcAddress(string formatAddress = null)
        {
            if (string.IsNullOrWhiteSpace(formatAddress))
            {
                if (ActiveBooked.SrcAddress != null)
                {
                    ActiveBooked.SrcAddress.FormattedAddress = string.Empty;
                    ActiveBooked.SrcAddress.Name = string.Empty;
                }

                Property.SetFromAddressText(Strings.NoAddress);
                return;
            }

            Property.SetFromAddressText(formatAddress);
        }


        /// <summary>
        /// Returns (promotional text, driver text, strike-through flag) for one vehicle type. A
        /// zero vehicleId, no prices or an unmatched CarType gives two empty strings and false. For
        /// example, Price 50000 with MaxPrice 70000 gives a range and true; equal values give
        /// false.
        /// </summary>
        public static Tuple<string, string, bool> GetVehiclePrice(int vehicleId, ActiveBookedStore activeBooked)
        {
            var activePrices = activeBooked.ChildPrices;
            if (vehicleId == default || activePrices == null || activePrices.Count == 0)
            {
                return new Tuple<string, string, bool>(string.Empty, string.Empty, false);
            }

            var activePrice = activePrices.Find(item => item.CarType == vehicleId);
            if (activePrice == null)
            {
                return new Tuple<string, string, bool>(string.Empty, string.Empty, false);
            }

            var priceFormat = FormatPriceByPromotionOfAllVehicle(activeBooked.DistanceAb, activePrice);
            var originalPrice = FormatPriceOfAllVehicle(activeBooked.DistanceAb, activePrice);
            // Uses the same condition as the range branch of FormatPriceByPromotionOfAllVehicle,
            // so strike-through appears exactly when a promotional range is shown.
            var hasStrikeThrough = activePrice.Price >= 0 && activePrice.MaxPrice > 0 &&
                                   activePrice.Price != activePrice.MaxPrice;
            return new Tuple<string, string, bool>(priceFormat, originalPrice, hasStrikeThrough);
        }

        public static string FormatPriceByPromotionOfVehicle(ActiveBookedStore activeBooked,
            VehicleWithPriceV3 activeVehicle)
        {
            if (activeVehicle == null || activeBooked.DistanceAb <= 0)
            {
                return string.Empty;
            }

            // Promotional text uses Price, while FormatPriceOfVehicle below uses DriverPrice.
            return Utils.FormatMoney(activeVehicle.Price);
        }

        public static string FormatPriceOfVehicle(ActiveBookedStore activeBooked,
            VehicleWithPriceV3 activeVehicle)
        {
            if (activeVehicle == null || activeBooked.DistanceAb <= 0)
            {
                return string.Empty;
            }

            return Utils.FormatMoney(activeVehicle.DriverPrice);
        }

        public static string FormatPriceByPromotionOfAllVehicle(ActiveBookedStore activeBooked)
        {
            if (activeBooked.DistanceAb <= 0)
            {
                return string.Empty;
            }

            // The range branch is taken even when PriceMin is 0. A non-positive PriceMax or a
            // negative PriceMin falls back to a single FormatMoney of PriceMax.
            if (activeBooked.PriceMin >= 0 && activeBooked.PriceMax > 0)
            {
                return Utils.FormatMoneyByThousand(activeBooked.PriceMin) + " - " +
                       Utils.FormatMoneyByThousand(activeBooked.PriceMax);
            }

            return Utils.FormatMoney(activeBooked.PriceMax);
        }

        public static string FormatPriceByPromotionOfAllVehicle(int distanceAb, VehicleWithPriceV3 activeVehicle)
        {
            if (distanceAb <= 0 || activeVehicle == null)
            {
                return string.Empty;
            }

            // Equal Price and MaxPrice give a single amount. Unlike the driver-price variant, this
            // path formats Price even when it is zero or negative.
            if (activeVehicle.Price >= 0 && activeVehicle.MaxPrice > 0 &&
                activeVehicle.Price != activeVehicle.MaxPrice)
            {
                return Utils.FormatMoneyByThousand(activeVehicle.Price) + " - " +
                       Utils.FormatMoneyByThousand(activeVehicle.MaxPrice);
            }

            return Utils.FormatMoney(activeVehicle.Price);
        }

        public static string FormatPriceOfAllVehicle(ActiveBookedStore activeBooked)
        {
            if (activeBooked.DistanceAb <= 0)
            {
                return string.Empty;
            }

            var prices = activeBooked.ChildPrices;
            if (prices == null || prices.Count == 0)
            {
                return string.Empty;
            }

            // Min and max are taken over DriverPrice across all child prices. A single zero or
            // negative DriverPrice makes min non-positive, and the result is then empty text
            // rather than a range.
            var min = prices.Min(price => price.DriverPrice);
            var max = prices.Max(price => price.DriverPrice);
            if (max > 0 && min > 0)
            {
                return $"{Utils.FormatMoneyByThousand(min)} - {Utils.FormatMoneyByThousand(max)}";
            }

            return min > 0 ? Utils.FormatMoney(min) : string.Empty;
        }

        public static string FormatPriceOfAllVehicle(int distanceAb, VehicleWithPriceV3 activeVehicle)
        {
            if (distanceAb <= 0 || activeVehicle == null)
            {
                return string.Empty;
            }

            // DriverPrice 40000 with DriverMaxPrice 60000 gives a range. Equal values give a
            // single amount, and a DriverPrice of 0 or less gives empty text.
            if (activeVehicle.DriverMaxPrice > 0 && activeVehicle.DriverPrice >= 0 &&
                activeVehicle.DriverMaxPrice != activeVehicle.DriverPrice)
            {
                return $"{Utils.FormatMoneyByThousand(activeVehicle.DriverPrice)} - {Utils.FormatMoneyByThousand(activeVehicle.DriverMaxPrice)}";
            }

            return activeVehicle.DriverPrice <= 0 ? string.Empty : Utils.FormatMoney(activeVehicle.DriverPrice);
        }

        /// <summary>
        /// Applies the same range-or-single rule to a PriceCarTypeItem, using its Price and
        /// MaxPrice.
        /// </summary>
        public static string FormatGoPriceOfAllVehicle(int distanceAb, PriceCarTypeItem activeVehicle)
        {
            if (distanceAb <= 0 || activeVehicle == null)
            {
                return string.Empty;
            }

            if (activeVehicle.MaxPrice > 0 && activeVehicle.Price >= 0 &&
                activeVehicle.MaxPrice != activeVehicle.Price)
            {
                return $"{Utils.FormatMoneyByThousand(activeVehicle.Price)} - {Utils.FormatMoneyByThousand(activeVehicle.MaxPrice)}";
            }

            return activeVehicle.Price <= 0 ? string.Empty : Utils.FormatMoney(activeVehicle.Price);
        }
    }
}
