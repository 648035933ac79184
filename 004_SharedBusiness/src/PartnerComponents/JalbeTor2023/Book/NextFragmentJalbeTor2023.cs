using Shared.Business.Components.Home.Main;

namespace Shared.Business.PartnerComponents.JalbeTor2023.Book
{
    /// <summary>
    /// The JalbeTor2023 edition's booking steps: the base steps, kept as they are for the
    /// editions built on it (AlbeDex swaps in its confirm step).
    /// </summary>
    public class NextFragmentJalbeTor2023 : NextFragment
    {
        public NextFragmentJalbeTor2023(IPageViewModel pageViewModel) : base(pageViewModel)
        {
        }
    }
}
