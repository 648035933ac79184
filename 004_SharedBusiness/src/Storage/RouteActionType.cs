namespace Shared.Business.Storage
{
    /// <summary>
    /// What a tap on a route does, as the server numbers it; 1, the ordinary route, books a trip
    /// on it.
    /// </summary>
    public enum RouteActionType
    {
        /// <summary>Shows the route's explanation, with its phone and link.</summary>
        BookingCar = 2,

        /// <summary>Shows the route's explanation, with its phone and link.</summary>
        SelfDriving = 3,

        /// <summary>Opens the limousine booking site.</summary>
        BookingLimousine = 4,

        /// <summary>Says the feature is still being made.</summary>
        IsUpdate = 5,

        MotorBike = 6,
        Delivery = 7
    }
}
