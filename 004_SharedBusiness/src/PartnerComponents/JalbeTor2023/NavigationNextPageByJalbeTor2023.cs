using Shared.Business.Components;
using Shared.Business.Components.Home.Main;
using Shared.Business.PartnerComponents.JalbeTor2023.Book;

namespace Shared.Business.PartnerComponents.JalbeTor2023
{
    /// <summary>
    /// The JalbeTor2023 edition's navigation: its own booking steps (NextFragmentJalbeTor2023);
    /// every page is the base edition's. AlbeDex builds on it.
    /// </summary>
    public class NavigationNextPageByJalbeTor2023 : NavigationNextPage
    {
        public override NextFragment GetBookNextFragment(IPageViewModel pageViewModel)
        {
            return new NextFragmentJalbeTor2023(pageViewModel);
        }
    }
}
