/*
 * Shows the confirm, waiting-for-driver and driver-info views of the trip flow on the given page
 * view model. Constructing it installs a new TripResource in the active booking through the
 * virtual InitTripResource. GetConfirmFragment lets a subclass supply a different confirm view
 * while ShowConfirmFragment stays unchanged.
 */
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.ViewCar;
using Shared.Business.Storage;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.Main
{
    public class NextRoute
    {
        protected IPageViewModel IPageViewModel { get; }

        public NextRoute(IPageViewModel pageViewModel)
        {
            IPageViewModel = pageViewModel;
            InitTripResource();
        }

        protected virtual void InitTripResource()
        {
            SessionStore.ActiveBooked.Resource = new TripResource();
        }

        public virtual void ShowConfirmFragment(ConfirmFragmentParam param)
        {
            IPageViewModel.ShowView(view: GetConfirmFragment(param: param));
        }

        protected virtual MainGrid GetConfirmFragment(ConfirmFragmentParam param)
        {
            return new ConfirmFragment(param: param);
        }

        public virtual void ShowViewCarFragment()
        {
            IPageViewModel.ShowView(view: new WaitDriverFragment());
        }

        public virtual void ShowViewCarDriverInfoFragment()
        {
            IPageViewModel.ShowView(view: new DriverInfoFragment());
        }
    }
}
