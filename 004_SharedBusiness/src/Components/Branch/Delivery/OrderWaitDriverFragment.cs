using Shared.Business.Components.Home.ViewCar;

namespace Shared.Business.Components.Branch.Delivery
{
    /// <summary>The order waiting for a driver: the trip's view, with the order's texts (TripOrderResource).</summary>
    public class OrderWaitDriverFragment : WaitDriverFragment
    {
    }
}
