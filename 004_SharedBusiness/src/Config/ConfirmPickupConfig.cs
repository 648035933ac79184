/*
 * Holds one JSON-bound flag, IsMultiplePoint, which stays false when its key is missing.
 */
using Newtonsoft.Json;
using Shared.Core.Log;
using Shared.Core.Utilities;

namespace Shared.Business.Config
{
    public class ConfirmPickupConfig : IConstant
    {
        [JsonProperty("IsMultiplePoint")]
        public bool IsMultiplePoint { get; set; }
    }
}
