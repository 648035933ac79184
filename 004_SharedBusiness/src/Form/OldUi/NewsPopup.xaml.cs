/*
 * A popup page that shows one news item: its title, its body and an optional external link, bound
 * to the page's own properties. The constructors copy the item into properties whose setters raise
 * change notifications. They then set visibility from the news type: the link is hidden for plain
 * news, the content is hidden for background items, and either is hidden when blank. The static
 * Show methods build a new page and hand it to NavigationModal. Dismiss closes it the same way,
 * and the agree tap opens the link in the system browser.
 */
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Http;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Form.OldUi
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [Obsolete("chuyển sang dùng NewsPopupV2")]
    public partial class NewsPopup : Rg.Plugins.Popup.Pages.PopupPage
    {

        private string _contentDialog;
        private string _externalLink;
        private string _tittle;
        private bool _isLinkVisible;
        private bool _isContentVisible;

        /// <summary>
        /// Each setter raises PropertyChanged with the property's name so the XAML bindings
        /// refresh. Values are not compared, so assigning the same value still notifies.
        /// </summary>
        public bool IsLinkVisible 
        { 
            get => _isLinkVisible;
            set
            {
                _isLinkVisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsContentVisible 
        { 
            get => _isContentVisible;
            set
            {
                _isContentVisible = value;
                OnPropertyChanged();
            }
        }
        public string ContentDialog 
        { 
            get => _contentDialog;
            set
            {
                _contentDialog = value;
                OnPropertyChanged();
            }
        }
        public string ExternalLink 
        { 
            get => _externalLink;
            set
            {
                _externalLink = value;
                OnPropertyChanged();
            }
        }
        public string Tittle 
        { 
            get => _tittle;
            set
            {
                _tittle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This constructor leaves BindingContext unset and all properties at their defaults.
        /// Neither Show overload uses it.
        /// </summary>
        public NewsPopup()
        {
            InitializeComponent();
        }

        public NewsPopup(News news)
        {
            InitializeComponent();
            // The page binds to itself, so the setters below update the XAML directly.
            BindingContext = this;
            ContentDialog = news.Content;
            ExternalLink = news.ExternalLink;
            // A blank title falls back to the shared alert-dialog title string.
            Tittle = string.IsNullOrWhiteSpace(news.Title) ? Shared.Business.Resources.Strings.AlertDialogTitle : news.Title;

            // Example: a News-type item with a link gets IsLinkVisible false, while a BackGround
            // item with a link shows it but hides its content.
            IsLinkVisible = !string.IsNullOrWhiteSpace(news.ExternalLink) && news.Type != (int)NewsType.News;
            IsContentVisible = !string.IsNullOrWhiteSpace(news.Content) && news.Type != (int)NewsType.BackGround;
        }

        /// <summary>
        /// This matches the News overload, except that Type is already a NewsType, so no int cast
        /// is needed.
        /// </summary>
        public NewsPopup(NewsV3 news)
        {
            InitializeComponent();
            BindingContext = this;
            ContentDialog = news.Content;
            ExternalLink = news.ExternalLink;
            Tittle = string.IsNullOrWhiteSpace(news.Title) ? Shared.Business.Resources.Strings.AlertDialogTitle : news.Title;

            IsLinkVisible = !string.IsNullOrWhiteSpace(news.ExternalLink) && news.Type != NewsType.News;
            IsContentVisible = !string.IsNullOrWhiteSpace(news.Content) && news.Type != NewsType.BackGround;
        }

        private void lblCancel_OnTapped(object sender, System.EventArgs e)
        {
            Dismiss();
        }
        
        private void lblAgree_OnTapped(object sender, System.EventArgs e)
        {
            // The button is only visible when ExternalLink is non-blank, so a blank value never
            // reaches this call.
            Browser.OpenAsync(new System.Uri(ExternalLink), BrowserLaunchMode.SystemPreferred);
        }
        
        /// <summary>
        /// Because this is async void, it returns to the cancel tap handler before DismissAsync
        /// completes.
        /// </summary>
        public async static void Dismiss()
        {
            await NavigationModal.DismissAsync(false);
        }
        
        /// <summary>
        /// Creates a new popup on each call and awaits NavigationModal.Show with false as its
        /// second argument.
        /// </summary>
        public async static Task Show(News news)
        {
            await NavigationModal.Show(new NewsPopup(news), false);
        }
        
        public async static Task Show(NewsV3 news)
        {
            await NavigationModal.Show(new NewsPopup(news), false);
        }
    }
}
