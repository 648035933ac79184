/*
 * Reports whether the active booking's route is a motorbike route or a delivery route, reading
 * SessionStore.ActiveBooked.Route on each access; when no route is set, both properties are false.
 */
using Shared.Business.Components.Dashboard;
using Shared.Business.Storage;

namespace Shared.Business.Components.Home.Main
{
    public class RouteUtils
    {
        private static Storage.Bo.Route Route => SessionStore.ActiveBooked.Route;

        public static bool IsActiveMotorBike => Route?.RouteOption.RouteActionType == RouteActionType.MotorBike;
        public static bool IsDelivery => Route?.RouteOption.RouteActionType == RouteActionType.Delivery;
    }
}
