using Shared.Business.Form;

namespace Shared.Business.Components.Limousine
{
    /// <summary>A limousine route's booking site, opened from its route banner: the route's name over the site.</summary>
    public class LimousinePage : WebViewPage
    {
        public LimousinePage(string webUrl, string title) : base(new WebViewPageParams
        {
            Header = title,
            WebUrl = webUrl
        })
        {
        }
    }
}
