using System.Linq;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Http;
using Shared.Core.Utilities;

namespace Shared.Business.Utilities
{
    public static partial class UiUtils
    {
        /// <summary>The geocoded address, else the place's name; null without a response.</summary>
        public static string GetAddress(BaGeocodingResponse response)
        {
            return string.IsNullOrWhiteSpace(response?.FormattedAddress) ? response?.Name : response.FormattedAddress;
        }

        /// <summary>The first three parts of the geocoded address, e.g. "12 Tràng Tiền, Hoàn Kiếm, Hà Nội".</summary>
        public static string GetThreeSegment(BaGeocodingResponse response)
        {
            var parts = (GetAddress(response) ?? string.Empty)
                .Split(',')
                .Select(part => part.Trim())
                .Where(part => part.Length > 0)
                .Take(3);
            return string.Join(", ", parts);
        }

        /// <summary>The address as an address line shows it; Strings.NoAddress when it has no text.</summary>
        public static string UpdateAddress(this BaAddress address)
        {
            return UpdateAddress(address, Strings.NoAddress);
        }

        public static string UpdateAddress(BaAddress address, string emptyText)
        {
            return string.IsNullOrWhiteSpace(address?.FormattedAddress) ? emptyText : address.FormattedAddress;
        }

        /// <summary>A discount as its promotion gives it: money in VND, or a percent of the fare.</summary>
        public static string FormatMoneyByType(int money, PromoteType type)
        {
            return FormatMoneyByType(money, type, money);
        }

        public static string FormatMoneyByType(int money, PromoteType type, int percent)
        {
            return type == PromoteType.Percent ? percent + "%" : Utils.FormatVndMoney(money);
        }

        public static string GetFullName(User user)
        {
            return GetFullName(user.Name, user.Phone, user.Gender);
        }

        /// <summary>The name after its title (Anh, Chị); the phone when there is no name.</summary>
        public static string GetFullName(this string name, string phone, GenderEnum gender)
        {
            if (string.IsNullOrWhiteSpace(name))
                return phone;
            switch (gender)
            {
                case GenderEnum.Male:
                    return Strings.Mr + " " + name;
                case GenderEnum.Female:
                    return Strings.Mrs + " " + name;
                default:
                    return name;
            }
        }

        /// <summary>Name, date of birth and email are all given, as a gratitude promotion requires.</summary>
        public static bool IsAccountInfoSufficient(User user)
        {
            return !string.IsNullOrWhiteSpace(user.Name)
                   && user.DateOfBirth > 0
                   && !string.IsNullOrWhiteSpace(user.Email);
        }

        /// <summary>The app-store review account on iOS, which books without the server's checks.</summary>
        public static bool iOSReviewer(User user)
        {
            return Utils.iOS && ConfigParam.GetDeveloperConfig().IsUserNameReview(user.Phone);
        }
    }
}
