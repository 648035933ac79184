using Newtonsoft.Json;

namespace Shared.Business.Config
{
    /// <summary>How the address search asks its provider and keeps the favourite places.</summary>
    public class AutoSearchType : IConstant
    {
        [JsonProperty("state")]
        public SearchAutoCompleteType State { get; set; } = SearchAutoCompleteType.ValneFen;

        /// <summary>
        /// Milliseconds between two requests while typing; below 500 each change asks at once.
        /// </summary>
        [JsonProperty("timerRequest")]
        public int TimerRequest { get; set; }

        /// <summary>Searches near the device's position first, else near the page's address first.</summary>
        [JsonProperty("isCurrentLocation")]
        public bool IsCurrentLocation { get; set; } = true;

        /// <summary>The most results a search shows.</summary>
        [JsonProperty("size")]
        public int Size { get; set; } = 10;

        /// <summary>Metres around the search point that the results lie in.</summary>
        [JsonProperty("distance")]
        public int Distance { get; set; } = 50000;

        /// <summary>A chosen result keeps the name and text it was listed with; only its point is looked up.</summary>
        [JsonProperty("isFoundAdds")]
        public bool IsFoundAdds { get; set; }

        /// <summary>The key the provider's service is called with.</summary>
        [JsonProperty("keyGoogle")]
        public string KeyGoogle { get; set; }

        /// <summary>The search page links to the page of the company's highlighted places.</summary>
        [JsonProperty("isHighLight")]
        public bool IsHighLight { get; set; }

        /// <summary>The search page's toolbar offers picking the address on the map.</summary>
        [JsonProperty("isToolbarPin")]
        public bool IsToolbarPin { get; set; }

        /// <summary>Favourite places are kept on the server, else only on the device.</summary>
        [JsonProperty("isSync")]
        public bool IsSync { get; set; }
    }
}
