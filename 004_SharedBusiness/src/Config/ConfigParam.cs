using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Shared.Connect.Http.BaWay;
using Xamarin.Essentials;

namespace Shared.Business.Config
{
    /// <summary>
    /// The server's config parameters: a key and its value, a plain text or the JSON of a settings
    /// class. The synced set is kept in the app's data folder, because the sync sends it only when
    /// its version changed.
    /// </summary>
    public static class ConfigParam
    {
        private const string FileName = "config-params.json";
        private const string AccountConfigKey = "ACCOUNT_CONFIG";
        private const string MenuConfigKey = "MENU_CONFIG";
        private const string MemberCardAndBonusPointConfigKey = "MEMBER_CARD_AND_BONUS_POINT_CONFIG";
        private const string HttpMethodConfigKey = "HTTP_METHOD_CONFIG";
        private const string DeveloperConfigKey = "DEVELOPER_CONFIG";
        private const string ZoomMapKey = "ZOOM_MAP";
        private const string WalletConfigKey = "WALLET_CONFIG";
        private const string ConfirmPickupConfigKey = "CONFIRM_PICKUP_CONFIG";
        private const string ConfirmConfigKey = "CONFIRM_CONFIG";
        private const string BookingPageConfigKey = "BOOKING_PAGE_CONFIG";
        private const string AutoSearchTypeKey = "AUTO_SEARCH_TYPE";
        private const string AppStyleConfigKey = "APP_STYLE_CONFIG";

        private static readonly object Lock = new object();
        private static Dictionary<string, string> _values;

        private static string FilePath => Path.Combine(FileSystem.AppDataDirectory, FileName);

        /// <summary>
        /// Replaces the parameters with a synced set; a null set, which the sync gives when the
        /// server's version is the one held, keeps the parameters held.
        /// </summary>
        public static void Update(IEnumerable<SyncConfig> configs)
        {
            if (configs == null)
                return;
            var values = new Dictionary<string, string>();
            foreach (var config in configs)
                values[config.Key] = config.Value;
            lock (Lock)
            {
                _values = values;
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
            }
        }

        /// <summary>The value of the key, or null when the server does not send it.</summary>
        public static string GetString(string key)
        {
            lock (Lock)
            {
                if (_values == null)
                {
                    _values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return _values.TryGetValue(key, out var value) ? value : null;
            }
        }

        /// <summary>True for "true" (any case) or "1"; an absent key is false.</summary>
        public static bool GetBoolean(string key)
        {
            var value = GetString(key);
            return value == "1" || string.Equals(value, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The key's JSON read into T: the keys the JSON omits keep T's defaults, and an absent key
        /// gives defaultValue.
        /// </summary>
        public static T GetMapJsonObj<T>(string key, T defaultValue)
        {
            var json = GetString(key);
            if (string.IsNullOrWhiteSpace(json))
                return defaultValue;
            return JsonConvert.DeserializeObject<T>(json) ?? defaultValue;
        }

        public static AccountConfig GetAccountConfig() => GetMapJsonObj(AccountConfigKey, new AccountConfig());

        public static MenuConfig GetMenuConfig() => GetMapJsonObj(MenuConfigKey, new MenuConfig());

        public static MemberCardAndBonusPointConfig GetMemberCardAndBonusPointConfig() =>
            GetMapJsonObj(MemberCardAndBonusPointConfigKey, new MemberCardAndBonusPointConfig());

        public static HttpMethodConfig GetHttpMethodConfig() => GetMapJsonObj(HttpMethodConfigKey, new HttpMethodConfig());

        public static DebugConfig GetDeveloperConfig() => GetMapJsonObj(DeveloperConfigKey, new DebugConfig());

        public static ZoomMap GetZoomMap() => GetMapJsonObj(ZoomMapKey, new ZoomMap());

        public static WalletConfig GetWalletConfig() => GetMapJsonObj(WalletConfigKey, new WalletConfig());

        public static ConfirmPickupConfig GetConfirmPickupConfig() => GetMapJsonObj(ConfirmPickupConfigKey, new ConfirmPickupConfig());

        public static ConfirmConfig GetConfirmConfig() => GetMapJsonObj(ConfirmConfigKey, new ConfirmConfig());

        public static BookingPageConfig GetBookingPageConfig() => GetMapJsonObj(BookingPageConfigKey, new BookingPageConfig());

        public static AutoSearchType GetAutoSearchType() => GetMapJsonObj(AutoSearchTypeKey, new AutoSearchType());

        public static AppThemeConfig AppStyleConfig => GetMapJsonObj(AppStyleConfigKey, new AppThemeConfig());
    }
}
