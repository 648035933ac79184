using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Components.Notification;
using Shared.Business.Form.OldUi;
using Shared.Business.Storage;
using Shared.Core.JLocation;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// View model of the home map page. It shows the booking steps (fragments) one at a time in
    /// StepContent, as the edition's NextFragment flow asks, passes the page's life and back key
    /// to the step shown, and holds the map's manager for the steps.
    /// </summary>
    public partial class BookingPageViewModel : ViewModel, IPageViewModel
    {
        /// <summary>The app that asked for its news popup.</summary>
        private static Application _newsShownBy;

        private View _stepContent;
        private bool _isAppeared;

        public BookingPageViewModel()
        {
            Header = new PageHeaderViewModel(() => OnBackButtonPressed());
            NextFragment = PageMap.NavigationNextPage.GetBookNextFragment(this);
        }

        public PageHeaderViewModel Header { get; }

        public HomeTopAlertViewModel HomeTopAlert { get; } = new HomeTopAlertViewModel();

        public BookingPageProperty Property { get; } = new BookingPageProperty();

        public NextFragment NextFragment { get; }

        /// <summary>Set by the page once its map exists.</summary>
        public MapManager MapManager { get; set; }

        public double MapZoom { get; set; }

        public ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        public View StepContent
        {
            get => _stepContent;
            private set => SetProperty(ref _stepContent, value);
        }

        private MainViewModel StepViewModel => StepContent?.BindingContext as MainViewModel;

        /// <summary>
        /// The step shown before disappears and is disposed; the new one is attached, and told it
        /// appears when the page is on screen (else the page's appearance tells it).
        /// </summary>
        public void ShowView(View view, object param = null)
        {
            if (_isAppeared)
                StepViewModel?.OnDisappearView();
            (StepContent as MainGrid)?.Dispose();
            StepContent = view;
            StepViewModel?.Attach(this);
            if (_isAppeared)
                StepViewModel?.OnAppearView();
        }

        /// <summary>
        /// The page's first appearance starts the booking, and asks the device where it is: the
        /// booking step takes the first position reported as its pickup.
        /// </summary>
        public override void OnCreateView()
        {
            ShowBookingFragment();
            _ = FuseLocationService.GetLocationWaitingAsync();
        }

        public override void OnAppearView()
        {
            _isAppeared = true;
            StepViewModel?.OnAppearView();
        }

        public override void OnDisappearView()
        {
            _isAppeared = false;
            StepViewModel?.OnDisappearView();
        }

        public override bool OnBackButtonPressed()
        {
            return StepViewModel?.OnBackButtonPressed() ?? false;
        }

        protected virtual void ShowBookingFragment()
        {
            NextFragment.ShowBookingFragment(null);
        }

        /// <summary>
        /// The newest of the server's news in a popup over the booking step, once after each start
        /// of the app (each start makes a new Application).
        /// </summary>
        protected void CheckPopupNews()
        {
            if (_newsShownBy == Application.Current)
                return;
            _newsShownBy = Application.Current;
            _ = NotifyPageViewModel.GetNews(news =>
            {
                if (news.Count > 0)
                    _ = NewsPopup.Show(news[0]);
            });
        }
    }
}
