using Shared.Business.Components.Search;

namespace Shared.Business.PartnerComponents.RalreRio.SearchAddressPage
{
    /// <summary>The G7 edition's address search: the search page, opened by the G7 booking screens.</summary>
    public class SearchAddressPageG7 : Components.Search.SearchAddressPage
    {
        public SearchAddressPageG7(SearchAddressPageParams param) : base(param)
        {
        }
    }
}
