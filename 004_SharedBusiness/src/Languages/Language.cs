/*
 * Holds one language option for display: its flag, native and translated names, whether it is
 * enabled, and its LocaleLanguage value.
 */
using Shared.Connect;
using Shared.Core;
using Shared.Core.Constant;

namespace Shared.Business.Languages
{
    public class Language
    {
        public string Flag { get; set; }
        public string Native { get; set; }
        public string Translate { get; set; }
        public bool Enable { get; set; }
        public LocaleLanguage LocaleLanguage { get; set; }
    }
}
