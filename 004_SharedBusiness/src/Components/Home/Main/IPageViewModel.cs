using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>A page that shows one step (fragment) at a time under its header.</summary>
    public interface IPageViewModel
    {
        PageHeaderViewModel Header { get; }

        /// <summary>Shows the view as the page's step, in place of the one before.</summary>
        void ShowView(View view, object param = null);
    }
}
