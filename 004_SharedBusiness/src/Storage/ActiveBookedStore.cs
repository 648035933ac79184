using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Components.Home.Main;
using Shared.Business.Models;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Preference;
using Shared.Connect.Constant;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Model;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Storage
{
    /// <summary>
    /// The booking being made (SessionStore.ActiveBooked): its addresses, region, route, company
    /// and vehicle type, the fares and promotion the server gave, the person it is for and how it
    /// is paid, and, once booked, its car and driver.
    /// </summary>
    public class ActiveBookedStore
    {
        /// <summary>Starts at the pickup of the last booking, else with no point.</summary>
        public BaAddress SrcAddress { get; set; } = SharedCache.LastLocation ?? new BaAddress();

        /// <summary>An empty address (no point, no text) while no destination is chosen.</summary>
        public BaAddress DstAddress { get; set; } = new BaAddress();

        /// <summary>The second stop; an empty address while there is none.</summary>
        public BaAddress DstAddress2 { get; set; } = new BaAddress();

        /// <summary>The region the pickup lies in.</summary>
        public RegionArea ActiveRegion { get; set; }

        public Route Route { get; set; }
        public Company Company { get; set; }
        public VehicleType VehicleType { get; set; }

        /// <summary>The car of the booked trip.</summary>
        public VehicleInfo VehicleInfo { get; set; }

        /// <summary>The driver of the booked trip.</summary>
        public DriverInfo DriverInfo { get; set; }

        /// <summary>The texts of the trip screens, which the flow (taxi or delivery) sets.</summary>
        public TripResource Resource { get; set; }

        public PromotionStore PromotionStore { get; set; }

        /// <summary>The user removed the promotion; the next price check says so to the server.</summary>
        public bool IsPromotionCanceled { get; set; }

        /// <summary>The companies the server says the promotion is for.</summary>
        public List<int> CompanyIdsPromotion { get; set; }

        /// <summary>The person the trip is booked for; null when it is for the user.</summary>
        public User OtherUser { get; set; }

        public OrderTrip OrderTrip { get; set; }

        /// <summary>The note to the driver.</summary>
        public string Comment { get; set; }

        /// <summary>The route's length in metres; 0 or less while there is none.</summary>
        public int DistanceAb { get; set; }

        public int PriceMin { get; set; }
        public int PriceMax { get; set; }

        /// <summary>The fare of each vehicle type of the route (CarType is the VehicleId).</summary>
        public List<VehicleWithPriceV3> ChildPrices { get; set; }

        public List<PriceCarTypeItem> CarTypeIncreasePrices { get; set; }

        public BookedStep State { get; set; }
        public TransportTripType TransportTripType { get; set; }
        public Priority Priority { get; set; }
        public BookTripType BookTripType { get; set; }

        /// <summary>A payment method is chosen and it is not cash.</summary>
        public bool IsPaymentNotCash => OrderTrip != null
                                        && OrderTrip.PaymentMethod != (int)PaymentAppId.NONE
                                        && OrderTrip.PaymentMethod != (int)PaymentAppId.Cash;

        public bool IsValidDstAddress()
        {
            return DstAddress != null && !DstAddress.IsOrigin();
        }

        public bool IsValidDstAddress2()
        {
            return DstAddress2 != null && !DstAddress2.IsOrigin();
        }

        public bool IsValidPromotion()
        {
            return !string.IsNullOrWhiteSpace(PromotionStore?.Code);
        }

        public bool IsValidDistance()
        {
            return DistanceAb > 0;
        }

        public bool IsPayWithCardOtherUser()
        {
            return OtherUser?.IsPayWithCard ?? false;
        }

        public void SetPaymentMethod(PaymentTypesItem paymentMethod)
        {
            OrderTrip ??= new OrderTrip();
            OrderTrip.PaymentMethod = (int)paymentMethod.PaymentType;
            OrderTrip.PaymentMethodName = paymentMethod.PaymentName;
        }

        /// <summary>The region whose outline holds the point; null outside every region.</summary>
        public RegionArea GetSupportRegionByLocation(double lat, double lng)
        {
            return SessionStore.Current.Regions.Values.FirstOrDefault(region => IsInside(region.CoordinatePolys, lat, lng));
        }

        /// <summary>The first region that offers routes, for a pickup outside every region.</summary>
        public RegionArea GetSupportRegionByHasRoute()
        {
            return SessionStore.Current.Regions.Values.FirstOrDefault(region => region.Routes.Any());
        }

        /// <summary>The region's first active route, else its first route.</summary>
        public Route GetActiveRouteInRegionWithDefault(RegionArea region)
        {
            return region?.Routes.FirstOrDefault(route => route.IsActive) ?? region?.Routes.FirstOrDefault();
        }

        /// <summary>The vehicle type the route offers first: its DefaultActive one, else its first.</summary>
        public VehicleType GetActiveVehicleInRoute()
        {
            return Route?.VehicleTypes.FirstOrDefault(vehicleType => vehicleType.DefaultActive) ?? Route?.VehicleTypes.FirstOrDefault();
        }

        /// <summary>The chosen vehicle type when the route offers it too, else the route's first pick.</summary>
        public VehicleType GetVehicleInRoute(Route route)
        {
            return route?.VehicleTypes.FirstOrDefault(vehicleType => vehicleType.VehicleId == VehicleType?.VehicleId)
                   ?? route?.VehicleTypes.FirstOrDefault(vehicleType => vehicleType.DefaultActive)
                   ?? route?.VehicleTypes.FirstOrDefault();
        }

        /// <summary>Takes the route the user chose, with a vehicle type it offers.</summary>
        public void SetRouteByAction(Route route)
        {
            Route = route;
            VehicleType = GetVehicleInRoute(route);
        }

        public void SetActiveCompanyByRegion()
        {
            if (ActiveRegion != null)
                Company = ActiveRegion.Company;
        }

        /// <summary>
        /// Takes the region of the point and its company; when the route is not one of the
        /// region's, takes the region's route and vehicle type and tells routeChanged. Gives the
        /// region's routes, none outside every region.
        /// </summary>
        public List<Route> UpdateFullByLocation(double lat, double lng, Action routeChanged)
        {
            ActiveRegion = GetSupportRegionByLocation(lat, lng);
            if (ActiveRegion == null)
                return new List<Route>();

            Company = ActiveRegion.Company;
            if (Route == null || ActiveRegion.Routes.All(route => route.RouteId != Route.RouteId))
            {
                SetRouteByAction(GetActiveRouteInRegionWithDefault(ActiveRegion));
                routeChanged?.Invoke();
            }

            return ActiveRegion.Routes;
        }

        /// <summary>Region, company, route and vehicle type for a pickup moved to the point.</summary>
        public void UpdateRouteBySourceAdd(double lat, double lng)
        {
            UpdateFullByLocation(lat, lng, null);
        }

        public void ResetDstAddress()
        {
            DstAddress = new BaAddress();
        }

        public void ResetDstAddress2()
        {
            DstAddress2 = new BaAddress();
        }

        /// <summary>Clears the destinations; the pickup stays.</summary>
        public void ResetAddress()
        {
            ResetDstAddress();
            ResetDstAddress2();
        }

        public void ResetPromotion()
        {
            PromotionStore = null;
            IsPromotionCanceled = false;
            CompanyIdsPromotion = null;
        }

        /// <summary>The user removed the promotion: no code, and the server is to be told.</summary>
        public void CancelPromotion()
        {
            PromotionStore = new PromotionStore();
            IsPromotionCanceled = true;
        }

        public void ResetVehiclePrice()
        {
            ChildPrices = null;
            PriceMin = 0;
            PriceMax = 0;
        }

        public void ResetOtherUser()
        {
            OtherUser = null;
        }

        public void ResetOrderTrip()
        {
            OrderTrip = null;
        }

        public void ResetComment()
        {
            Comment = null;
        }

        /// <summary>
        /// After a trip that did not happen: the booking stays as it was, to be made again, at the
        /// type of the button that books it then (the app's fixed price only from its own button).
        /// </summary>
        public void ResetBookingTaxi()
        {
            State = BookedStep.None;
            VehicleInfo = null;
            DriverInfo = null;
            BookTripType = BookTripType.Normal;
            ResetOrderTrip();
        }

        /// <summary>After a finished trip: only the pickup, region, route and vehicle type stay.</summary>
        public void ResetWhenFinishBooking()
        {
            ResetBookingTaxi();
            ResetAddress();
            ResetPromotion();
            ResetVehiclePrice();
            ResetOtherUser();
            ResetComment();
            DistanceAb = 0;
            CarTypeIncreasePrices = null;
            Priority = Priority.Normal;
            BookTripType = BookTripType.Normal;
        }

        /// <summary>Whether the point lies inside the outline (a ray cast along the latitude).</summary>
        private static bool IsInside(List<Position> polygon, double lat, double lng)
        {
            var inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                if (polygon[i].Latitude > lat != polygon[j].Latitude > lat
                    && lng < (polygon[j].Longitude - polygon[i].Longitude) * (lat - polygon[i].Latitude)
                    / (polygon[j].Latitude - polygon[i].Latitude) + polygon[i].Longitude)
                {
                    inside = !inside;
                }
            }

            return inside;
        }
    }
}
