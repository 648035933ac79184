using Shared.Business.Components.Home.ViewCar;

namespace Shared.Business.Components.Branch.Delivery
{
    /// <summary>The order's driver: the trip's driver view, with the order's texts (TripOrderResource).</summary>
    public class OrderDriverInfoFragment : DriverInfoFragment
    {
    }
}
