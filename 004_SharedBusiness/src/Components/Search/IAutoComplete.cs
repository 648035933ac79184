using System.Threading.Tasks;
using Shared.Business.Config;
using Shared.Business.Models;

namespace Shared.Business.Components.Search
{
    /// <summary>A provider of address suggestions for a typed text, and of the place a suggestion names.</summary>
    public interface IAutoComplete
    {
        /// <summary>The suggestions for the text, stamped with requestId; null when there are none.</summary>
        Task<AutoCompleteCache> GetPlaceAutocomplete(string searchText, AutoSearchType type,
            SearchAddressPageParams addressPageParams, long requestId = 0);

        /// <summary>The shortest text that is sent.</summary>
        int GetRequestMinLength();

        /// <summary>The suggestion with its point (and, unless the type keeps the text, its address).</summary>
        Task<BaAddress> GetPlaceDetail(BaAddress address, AutoSearchType type);
    }
}
