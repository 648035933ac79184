using System;
using Shared.Business.Models;
using Shared.Connect.Model;

namespace Shared.Business.Components.Search
{
    /// <summary>
    /// What the caller of an address search gives: the address being changed and a fallback point
    /// (the search looks near them), which address it is, the slot it fills, how the page is left
    /// and where the address found goes, with the text it was found by.
    /// </summary>
    public class SearchAddressPageParams
    {
        public BaAddress CurrentAddress { get; set; }
        public Address DefaultAddress { get; set; }
        public SourceSearch Source { get; set; }
        public FavoriteSearch FavoriteSearch { get; set; }
        public string Title { get; set; }

        /// <summary>The text the search field starts with.</summary>
        public string SearchText { get; set; }

        public Action Back { get; set; }
        public Action<BaAddress, string> HandleAddress { get; set; }
    }
}
