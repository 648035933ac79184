/*
 * Checks the G7 account menu, the news it lists and the language switch. OnMenu gives a signed-in
 * phone on the account page, and Rows pulls the text of every row line off the screen. Off copies
 * a server config value with chosen flags turned off. WithServerConfig applies such pairs around a
 * test, so the menu, hotline and language list can be checked as the config shrinks them. The
 * English test looks for any Vietnamese accented letter on whole screens, and it restarts on the
 * same data folder to show the choice is stored. It sets the first language back in a finally
 * block, since that setting outlives the test.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Shared.Business;
using Shared.Business.Languages;
using Shared.Core;
using Shared.Core.Constant;
using Xunit;
using Strings = Shared.Business.Resources.Strings;

namespace PrideZo.Tests
{
    /// <summary>The G7 edition's menu, on the home's account tab, and the language switch.</summary>
    public class MenuTests
    {
        /// <summary>
        /// The letters in the class are lowercase only, so a screen matches if any lowercase
        /// accented letter is left on it.
        /// </summary>
        const string Vietnamese = "[ăâđêôơưàáảãạằắẳẵặầấẩẫậèéẻẽẹềếểễệìíỉĩịòóỏõọồốổỗộờớởỡợùúủũụừứửữựỳýỷỹỵ]";

        static Phone OnMenu()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Tài khoản");
            phone.WaitFor("== AccountDetailOfG7Page");
            return phone;
        }

        /// <summary>
        /// The capture is greedy and cannot cross a line end, so it runs to the last quote on each
        /// row line.
        /// </summary>
        static string[] Rows(Phone phone) => Regex.Matches(phone.Screen, "Row \"(.*)\"").Select(row => row.Groups[1].Value).ToArray();

        /// <summary>The config's value with the settings turned off.</summary>
        static (string, string) Off(string key, params string[] settings)
        {
            // Find looks up the config entry by key before reading its Value.
            var config = ThisMachine.BookingServer.Data.Configs.Find(c => c.Key == key).Value;
            // Each setting swaps only the exact text "name":true for "name":false. For example,
            // Off("LANGUAGE_CONFIG", "isZh") turns "isZh":true into "isZh":false, and a spaced
            // form like "isZh": true is left as it is.
            return (key, settings.Aggregate(config, (value, setting) => value.Replace($"\"{setting}\":true", $"\"{setting}\":false")));
        }

        [Fact]
        public void TheAccountTabHoldsTheMenuWhoseSwitchboardCallsTheHotline()
        {
            var phone = OnMenu();

            // With the default config the menu holds all nine rows in this order.
            Assert.Equal(new[] { "Lịch sử đặt xe", "Thông báo", "Thẻ thành viên", "Góp ý", "Tổng đài CSKH", "Ngôn ngữ", "Giới thiệu / Chia sẻ", "Trợ giúp", "Đăng xuất" }, Rows(phone));
            // Tap returns the screen after the tap, which must carry the dial intent.
            Assert.Contains("android.intent.action.DIAL tel:02437171717", phone.Tap("Tổng đài CSKH"));
        }

        [Fact]
        public void TheNewestNewsShowsOnceAtEachStartAndTheNewsRowListsThemAndShowsOneOnATap()
        {
            var news = ThisMachine.BookingServer.Data.News;
            // A new phone on the signed-in phone's folder is a restart, and it must show the
            // newest news again.
            var phone = new Phone(Phone.SignedIn().DataFolder);
            Assert.Contains($"Label \"{news[0].Title}\"", phone.WaitFor("== NewsPopup"));
            phone.CloseNews();
            phone.OnMainThread(PageMap.NavigationNextPage.ShowMainBooking);
            // Gives a news popup a second to appear before checking that showing the home again in
            // the same run did not bring it back.
            phone.Do("wait 1");
            Assert.DoesNotContain("NewsPopup", phone.WaitFor("BookingPageOfG7"));

            phone.Tap("Tài khoản");
            phone.WaitFor("== AccountDetailOfG7Page");
            phone.Tap("Thông báo");
            phone.WaitFor(news[0].Title);
            // The news rows are every server item, in order, shown as title | content.
            Assert.Equal(news.Select(item => $"{item.Title} | {item.Content}"), Rows(phone));
            phone.Tap(news[1].Title);
            Assert.Contains($"Label \"{news[1].Content}\"", phone.WaitFor("== NewsPopup"));
        }

        [Fact]
        public void TheMenuAndTheLanguagesAreWhatTheConfigEnablesAndAHotlineWithoutNumberGivesAToast()
        {
            ThisMachine.WithServerConfig(() =>
            {
                var phone = OnMenu();
                // With articles, in-menu support and member cards turned off, only four rows
                // remain.
                Assert.Equal(new[] { "Lịch sử đặt xe", "Tổng đài CSKH", "Ngôn ngữ", "Đăng xuất" }, Rows(phone));
                // An empty FEEDBACK_HOTLINE gives a toast instead of a dial.
                Assert.Contains("toast: " + Strings.SFeedbackNoHotline, phone.Tap("Tổng đài CSKH"));

                phone.Tap("Ngôn ngữ");
                // With isZh off, the language list holds only these two rows.
                Assert.Equal(new[] { "Tiếng Việt | Tiếng Việt", "English | Tiếng Anh" }, Rows(phone));
                phone.Do("back");

                phone.Tap("Đăng xuất");
                phone.WaitFor("== SignInPageOfG7 ==");
                // A restart on the same folder still opens on sign-in, so signing out is stored.
                new Phone(phone.DataFolder).WaitFor("== SignInPageOfG7 ==");
            }, ("FEEDBACK_HOTLINE", ""), Off("MENU_CONFIG", "isArticle", "IsSupportInMenu"),
                Off("MEMBER_CARD_AND_BONUS_POINT_CONFIG", "useMemberCard"), Off("LANGUAGE_CONFIG", "isZh"));
        }

        [Fact]
        public void EnglishChosenInTheMenuTurnsEveryTextOfTheScreenToEnglishAndIsKept()
        {
            var phone = OnMenu();
            try
            {
                phone.Tap("Ngôn ngữ");
                phone.Tap("English");
                // Picking English first asks for confirmation in a PairDialog.
                Assert.Contains("\"English\"", phone.WaitFor("popup PairDialog"));
                phone.Tap("ĐỒNG Ý");

                Assert.DoesNotMatch(Vietnamese, phone.WaitFor("Where do you want to go?"));
                phone.Tap("User");
                Assert.DoesNotMatch(Vietnamese, phone.WaitFor("== AccountDetailOfG7Page"));

                // The in-memory language is set back to Vietnamese before the restart, so English
                // on the next start must come from what was stored.
                phone.OnMainThread(() => CoreStore.Current.Language = LocaleLanguage.Vietnamese);
                phone = new Phone(phone.DataFolder);
                phone.CloseNews();
                Assert.DoesNotMatch(Vietnamese, phone.WaitFor("Where do you want to go?"));
            }
            finally
            {
                phone.OnMainThread(() => LanguageManager.Change(LanguageManager.Languages.First()));
            }
        }
    }
}
