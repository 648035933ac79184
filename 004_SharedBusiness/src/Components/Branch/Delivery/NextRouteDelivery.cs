/*
 * Adapts the NextRoute navigation flow to deliveries: it gives the active booking a fresh empty
 * TripOrderResource and sends confirm, wait-for-driver and driver-info steps to order-specific
 * screens.
 */
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Storage;

namespace Shared.Business.Components.Branch.Delivery
{
    public class NextRouteDelivery : NextRoute
    {
        public NextRouteDelivery(IPageViewModel pageViewModel) : base(pageViewModel) { }

        /// <summary>
        /// Replaces any resource already on the active booking, so earlier trip data is not carried
        /// over.
        /// </summary>
        protected override void InitTripResource() => SessionStore.ActiveBooked.Resource = new TripOrderResource { };

        public override void ShowConfirmFragment(ConfirmFragmentParam param) => PageMap.Next(new OrderConfirmPage(param));

        public override void ShowViewCarFragment() => IPageViewModel.ShowView(new OrderWaitDriverFragment(), null);

        public override void ShowViewCarDriverInfoFragment() => IPageViewModel.ShowView(new OrderDriverInfoFragment(), null);
    }
}
