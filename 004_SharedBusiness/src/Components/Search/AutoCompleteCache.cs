using System.Collections.ObjectModel;
using Shared.Business.Models;

namespace Shared.Business.Components.Search
{
    /// <summary>The suggestions for one text, with the id of the request that asked for them.</summary>
    public class AutoCompleteCache
    {
        public ObservableCollection<BaAddress> DataSet { get; set; }
        public long RequestId { get; set; }
    }
}
