using Shared.Business.Components.Search.ValneFen;

namespace Shared.Business.Components.Search.VietMap
{
    /// <summary>
    /// The VietMap provider. No VietMap client stands in the program and the server offers no
    /// VietMap search, so the places are asked of the BA search service, as ValneFen does.
    /// </summary>
    public class VietMapAutoCompleteImpl : ValneFenAutoCompleteImpl
    {
    }
}
