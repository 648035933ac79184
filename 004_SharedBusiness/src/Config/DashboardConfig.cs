/*
 * Dashboard settings bound from JSON. When keys are missing, IsOutRegion stays false and
 * SliderTime keeps 5.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class DashboardConfig : IConstant
    {
        [JsonProperty("isOutRegion")]
        public bool IsOutRegion { get; set; }
        [JsonProperty("sliderTime")]
        public int SliderTime { get; set; } = 5;
    }
}
