/*
 * Selects the UI theme style, which defaults to NewUi when JSON omits "style", and holds a
 * book-now switch.
 */
using Newtonsoft.Json;
using Shared.Core.Widget;

namespace Shared.Business.Config
{
    public class AppThemeConfig : IConstant
    {
        [JsonProperty("style")] 
        public ThemeConfig Style { get; set; } = ThemeConfig.NewUi;
        [JsonProperty("isBookNow")] 
        public bool IsBookNow { get; set; }
    }
}
