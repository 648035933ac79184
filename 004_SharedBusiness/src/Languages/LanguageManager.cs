using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Connect;
using Shared.Core;
using Shared.Core.Constant;
using Xamarin.Essentials;

namespace Shared.Business.Languages
{
    /// <summary>
    /// The language the texts are read in, the languages the server's LANGUAGE_CONFIG offers, and
    /// the switch between them; the choice is kept in a file of the app's data folder.
    /// </summary>
    public static class LanguageManager
    {
        private const string LanguageConfigKey = "LANGUAGE_CONFIG";
        private const string FileName = "language.txt";

        /// <summary>The server's language codes, in the order of LocaleLanguage.</summary>
        private static readonly string[] Codes = { "vi", "en", "zh" };

        private static string FilePath => Path.Combine(FileSystem.AppDataDirectory, FileName);

        public static Language Active => All().First(language => language.LocaleLanguage == CoreStore.Current.Language);

        /// <summary>Vietnamese, and the other languages that the config enables.</summary>
        public static List<Language> Languages => All().Where(language => language.Enable).ToList();

        /// <summary>Reads the texts and the server's answers in the language from now on, and keeps the choice.</summary>
        public static void Change(Language language)
        {
            Apply(language.LocaleLanguage);
            File.WriteAllText(FilePath, Codes[(int)language.LocaleLanguage]);
        }

        /// <summary>Applies the kept choice; called at start, before the first text is read.</summary>
        public static void Restore()
        {
            var saved = File.Exists(FilePath) ? Array.IndexOf(Codes, File.ReadAllText(FilePath).Trim()) : -1;
            Apply(saved >= 0 ? (LocaleLanguage)saved : LocaleLanguage.Vietnamese);
        }

        private static void Apply(LocaleLanguage locale)
        {
            CoreStore.Current.Language = locale;
            NetStore.Current.Language = Codes[(int)locale];
        }

        /// <summary>Built on each read, so the translated names follow the active language.</summary>
        private static List<Language> All()
        {
            var config = ConfigParam.GetMapJsonObj(LanguageConfigKey, new LanguageConfig());
            return new List<Language>
            {
                new Language
                {
                    Flag = "flag_vi.png",
                    Native = Strings.LanguageViLabel,
                    Translate = Strings.LanguageViLabelBy,
                    Enable = true,
                    LocaleLanguage = LocaleLanguage.Vietnamese
                },
                new Language
                {
                    Flag = "flag_en.png",
                    Native = Strings.LanguageEnLabel,
                    Translate = Strings.LanguageEnLabelBy,
                    Enable = config.IsEn,
                    LocaleLanguage = LocaleLanguage.English
                },
                new Language
                {
                    Flag = "flag_zh.png",
                    Native = Strings.LanguageZhLabel,
                    Translate = Strings.LanguageZhLabelBy,
                    Enable = config.IsZh,
                    LocaleLanguage = LocaleLanguage.Chinese
                }
            };
        }
    }
}
