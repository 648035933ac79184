using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Resources
{
    /// <summary>
    /// The lookup behind every text: the active language's default, or the override stored under
    /// the text's key, with the [AppName] token filled in.
    /// </summary>
    public class StringExtended
    {
        const string AppNameToken = "[AppName]";

        /// <summary>Texts that replace the defaults, by key: the Vietnamese, English and Chinese text.</summary>
        public static Dictionary<string, string[]> Overrides { get; } = new Dictionary<string, string[]>();

        public static string AppName => CoreStore.Current.AppName;

        public static string GetString(string key, string vn, string en, string zhHans = null)
        {
            if (Overrides.TryGetValue(key, out var texts))
                return GetDefaultString(texts[0], texts[1], texts[2]);
            return GetDefaultString(vn, en, zhHans);
        }

        public static string GetLanguageString(string key, string vn, string en, string zhHans = null) => GetString(key, vn, en, zhHans);

        /// <summary>An override of a list holds its lines in one text, a line each.</summary>
        public static List<string> GetStrings(string key, string[] vn, string[] en, string[] zhHans)
        {
            if (Overrides.TryGetValue(key, out var texts))
                return GetDefaultString(texts[0], texts[1], texts[2])?.Split('\n').ToList() ?? new List<string>();
            return GetDefaultString(vn, en, zhHans).Select(FillAppName).ToList();
        }

        /// <summary>The text of the active language; a missing Chinese text falls back to English.</summary>
        public static T GetDefaultString<T>(T vn, T en, T zhHans = default)
        {
            object text;
            switch (CoreStore.Current.Language)
            {
                case Constant.LocaleLanguage.English:
                    text = en;
                    break;
                case Constant.LocaleLanguage.Chinese:
                    text = zhHans == null || zhHans is string zh && zh.Length == 0 ? en : zhHans;
                    break;
                default:
                    text = vn;
                    break;
            }
            return text is string s ? (T)(object)FillAppName(s) : (T)text;
        }

        static string FillAppName(string text) => text?.Replace(AppNameToken, AppName);
    }
}
