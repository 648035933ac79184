using Shared.Business.Components.Search.ValneFen;

namespace Shared.Business.Components.Search.ValneFenV2
{
    /// <summary>
    /// The ValneFenV2 provider: the same BA search service as ValneFen (search near the page's
    /// point, the place a search string names), the one the server offers.
    /// </summary>
    public class ValneFenV2AutoCompleteImpl : ValneFenAutoCompleteImpl
    {
    }
}
