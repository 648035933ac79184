/*
 * Debug and demo settings bound from JSON, with helpers that match a phone number or user name
 * against comma-separated lists. Phone lists are split on commas, trimmed, lower-cased and
 * stripped of blanks before lookup, so " A , ,b" yields "a" and "b".
 */
using Newtonsoft.Json;
using Shared.Core.Log;
using Shared.Core.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Business.Config
{
    public class DebugConfig : IConstant
    {
        public const string PhoneReview = "0900000000";
        [JsonProperty("password")]
        public string Password { get; set; } = "PLACEHOLDER_DEBUG_PASSWORD";
        [JsonProperty("enable")]
        public bool Enable { get; set; }
        [JsonProperty("sdt")]
        public string Sdt { get; set; }
        [JsonProperty("versionDemo")]
        public int VersionDemo { get; set; }
        [JsonProperty("phoneDemo")]
        public string PhoneDemo { get; set; }
        [JsonProperty("phoneReview")]
        public string UserReview { get; set; } = PhoneReview;

        public List<string> GetPhone()
        {
            if (string.IsNullOrWhiteSpace(Sdt))
                return new List<string>(1);
            return Sdt.Split(',').Select(s => s.Trim().ToLower()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        }

        /// <summary>
        /// The input is trimmed and lower-cased the same way. A null input stays null and cannot
        /// match, because blank entries were removed.
        /// </summary>
        public bool ContainPhone(string s) =>
            GetPhone().Contains(s?.Trim().ToLower());

        public bool IsUserNameReview(string username)
        {
            if (string.IsNullOrWhiteSpace(UserReview))
                return false;

            // Entries are compared as split, without trimming, and case is ignored. A blank
            // UserReview returns false.
            return !string.IsNullOrWhiteSpace(UserReview.Split(',').FirstOrDefault(s => s.Equals(username, System.StringComparison.InvariantCultureIgnoreCase)));
        }
        public bool CheckDemoPhone(string phoneNumber)
        {
            Logger.Debug(this);
            // Demo phones apply only when VersionDemo is nonzero and equals the running version
            // code, so 0 turns the check off.
            if (VersionDemo == 0 || Utils.VersionCode != VersionDemo)
                return false;
            if (string.IsNullOrWhiteSpace(PhoneDemo))
                return false;
            var lstPhones = PhoneDemo.Split(',').Select(s => s.Trim().ToLower()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
            return lstPhones.Contains(phoneNumber?.Trim().ToLower());
        }
    }
}
