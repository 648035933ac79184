using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Form
{
    /// <summary>A web page inside the app: the caller's header, title and address, and the page itself.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : LfContentPage
    {
        public WebViewPage(WebViewPageParams param)
        {
            InitializeComponent();
            BindingContext = param;
            if (!string.IsNullOrWhiteSpace(param.WebUrl))
                WebView.Source = param.WebUrl;
        }
    }
}
