using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Base
{
    /// <summary>
    /// View model of the Business pages: OnAfterAppearing runs once the page has appeared and
    /// the main thread is free again; OnDestroy when PageMap takes the page off the navigation.
    /// </summary>
    public class BaseViewModel : ViewModel
    {
        public override void OnAppearView()
        {
            Device.BeginInvokeOnMainThread(OnAfterAppearing);
        }

        public virtual void OnAfterAppearing()
        {
        }

        public virtual void OnDestroy()
        {
        }
    }
}
