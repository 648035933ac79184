/*
 * Newtonsoft.Json models for the Places autocomplete reply: a list of predictions, each with a
 * place id, a full description and a main and secondary text split. GoogleAutoCompleteImpl maps
 * these onto BaAddress name and formatted address.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Business.Config;
using Shared.Connect.ApiCore;
using Shared.Connect.Http.Core;
using Shared.Connect.Model;
using Shared.Connect.SerializeByte;

namespace Shared.Business.Components.Search.Google
{
    public class GoogleSearchRequest
    {
       
    }

    public class GoogleSearchResponse
    {
        [JsonProperty("predictions")]
        public List<Prediction> Predictions { get; set; }
    }

    public class Prediction
    {
        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
        
        [JsonProperty("structured_formatting")]
        public StructuredFormatting StructuredFormatting { get; set; }
    }
    
    public class StructuredFormatting
    {
        [JsonProperty("main_text")]
        public string MainText { get; set; }

        /// <summary>
        /// When this is null, GoogleAutoCompleteImpl uses Description as the formatted address
        /// instead.
        /// </summary>
        [JsonProperty("secondary_text")]
        public string SecondaryText { get; set; }
    }
}
