using System.Collections.Generic;

namespace Shared.Business.Components.Search
{
    /// <summary>
    /// A page that lists the stored addresses; the address processes hand it the list once it is
    /// loaded (isError when the server could not be asked and the list is the local one).
    /// </summary>
    public interface ISearchAddressPageViewModel<T>
    {
        void UpdateSyncFavoriteAddress(List<T> addressHistories, bool isError = false);
    }
}
