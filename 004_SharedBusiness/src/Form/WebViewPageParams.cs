using Xamarin.Forms;

namespace Shared.Business.Form
{
    /// <summary>What a web page of the app shows: the page's Header, an optional title line with its icon, and the address.</summary>
    public class WebViewPageParams
    {
        public string Header { get; set; }
        public string Title { get; set; }
        public bool IsVisibleTitle { get; set; }
        public bool VisibleImage { get; set; }
        public string ImageSource { get; set; }
        public Color TintColor { get; set; }
        public string WebUrl { get; set; }
    }
}
