/*
 * Checks the texts of Strings in Vietnamese, English and Chinese, with the app name filled in. It
 * covers the English text used where a Chinese one is missing, and keys overridden at run time.
 * The language and the overrides are process-wide, so each test sets them back in finally.
 */
using Shared.Core;
using Shared.Core.Constant;
using Shared.Core.Resources;
using Xunit;
using Strings = Shared.Business.Resources.Strings;

namespace PrideZo.Tests
{
    public class StringsTests
    {
        [Fact]
        public void ATextFollowsTheLanguageWithTheAppNameFilledInUnlessItsKeyIsOverridden()
        {
            new Phone();
            try
            {
                CoreStore.Current.Language = LocaleLanguage.Vietnamese;
                Assert.Equal("Cám ơn bạn đã dùng dịch vụ Taxi Sao Mai, chúc bạn có một chuyến đi an toàn.", Strings.BookDoneSuccessful);
                CoreStore.Current.Language = LocaleLanguage.English;
                Assert.Equal("Thank you for using Taxi Sao Mai's booking service. Have a good trip", Strings.BookDoneSuccessful);
                CoreStore.Current.Language = LocaleLanguage.Chinese;
                Assert.Equal("感谢您使用Taxi Sao Mai的预订服务。祝您旅途愉快", Strings.BookDoneSuccessful);
                // A text given without its Chinese reads in English.
                Assert.Equal("No promotional program at the moment!", Strings.DiscountEmptyNews);

                // An override holds one text per language, in the order Vietnamese, English,
                // Chinese. With Chinese on, the third is taken and [AppName] becomes the app name.
                StringExtended.Overrides["BookDoneSuccessful"] = new[] { "Cảm ơn [AppName]", "Thanks from [AppName]", "谢谢 [AppName]" };
                Assert.Equal("谢谢 Taxi Sao Mai", Strings.BookDoneSuccessful);
                // A key that is not overridden keeps its built-in text.
                Assert.Equal("谢谢你已经使用Taxi Sao Mai系统，祝你有一个安全的行程", Strings.BookDoneSuccessfulOrder);
            }
            finally
            {
                // Cleared first, so later tests read the built-in texts.
                StringExtended.Overrides.Clear();
                CoreStore.Current.Language = LocaleLanguage.Vietnamese;
            }
        }

        [Fact]
        public void ThePointTextsTakeTheirNumberAndEachLanguageSlotHoldsItsOwnLanguage()
        {
            new Phone();
            try
            {
                CoreStore.Current.Language = LocaleLanguage.Chinese;
                // These texts carry a placeholder that string.Format fills with the points.
                Assert.Equal("奖励积分: 120", string.Format(Strings.BonusPoint, 120));
                Assert.Equal("总分: 120", string.Format(Strings.TotalPoint, 120));
                Assert.Equal("所以前要登记预约订车", Strings.BookCreateUserAlert);
                Assert.Equal("重量", Strings.OrderWeight);
                Assert.Equal("您的账户已成功退出登录", Strings.UserLogoutProfileSucceed);
                CoreStore.Current.Language = LocaleLanguage.English;
                Assert.Equal("You have to register before book a taxi", Strings.BookCreateUserAlert);
                Assert.Equal("Weight", Strings.OrderWeight);
                Assert.Equal("Sorry, there is no taxi available nearby right now. We apologize for the inconvenience", Strings.BookOperatorSetCarFail);
            }
            finally
            {
                CoreStore.Current.Language = LocaleLanguage.Vietnamese;
            }
        }
    }
}
