using Shared.Core.MVVM;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Shared.Core.Widget
{
    /// <summary>
    /// Base of the app's pages. It passes its life to its BindingContext: OnCreateView on the
    /// first appearance, then OnAppearView and OnDisappearView each time, and the back key to a
    /// ViewModel, which may handle it.
    /// </summary>
    public class LfContentPage : ContentPage
    {
        private bool _isCreated;

        public LfContentPage()
        {
            On<iOS>().SetUseSafeArea(IsUseSafeArea());
        }

        /// <summary>
        /// Pages drawn under the status bar, such as the full-screen maps, return false.
        /// </summary>
        protected virtual bool IsUseSafeArea() => true;

        /// <summary>
        /// Runs once, on the first appearance, when the page's views and view model exist.
        /// </summary>
        public virtual void OnCreateView()
        {
            (BindingContext as IOnCreateView)?.OnCreateView();
        }

        /// <summary>
        /// Called by the navigation once the page is in the navigation stack; the base does nothing.
        /// </summary>
        public virtual void AfterNewNavigationPage()
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!_isCreated)
            {
                _isCreated = true;
                OnCreateView();
            }

            (BindingContext as IOnAppearView)?.OnAppearView();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as IOnDisappearView)?.OnDisappearView();
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is ViewModel viewModel && viewModel.OnBackButtonPressed())
            {
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
