using Xamarin.Forms;

namespace Shared.Business
{
    public abstract class BaseApp : Application
    {
        protected BaseApp()
        {
            // The derived App registers the domain after this constructor, so OnInitialized waits
            // for the main thread's next turn, when the App is whole.
            Device.BeginInvokeOnMainThread(OnInitialized);
        }

        protected virtual void OnInitialized()
        {
        }
    }
}
