/*
 * UI tests of the account's support pages. They cover the help articles from the server and their
 * web view, the store and share intents of the about page, and feedback checked against what the
 * server stored. Changes to the server's help articles are undone in finally before the test goes
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BookingServer;
using Shared.Business;
using Xunit;
using Strings = Shared.Business.Resources.Strings;

namespace PrideZo.Tests
{
    public class SupportTests
    {
        /// <summary>
        /// Opens the account page by calling the app's navigation on the main thread instead of
        /// tapping through the home.
        /// </summary>
        static Phone OnTheAccountPage()
        {
            var phone = Phone.SignedIn();
            phone.OnMainThread(PageMap.NavigationNextPage.ShowAccountPage);
            phone.WaitFor("AccountPage");
            return phone;
        }

        [Fact]
        public void TheHelpListsTheServersArticlesAndATapOpensOneInTheWebView()
        {
            var phone = OnTheAccountPage();
            phone.Tap("| Trợ giúp");
            phone.WaitFor("Row \"Cách đặt xe\"");
            // Every help article the server holds is listed under its Vietnamese title.
            foreach (var article in ThisMachine.BookingServer.Data.Booking.HelpArticles)
                Assert.Contains($"Row \"{article.TitleVi}\"", phone.Screen);

            phone.Tap("Cách đặt xe");
            Assert.Contains("Label \"Cách đặt xe\"", phone.WaitFor("WebViewPage"));
            Assert.Contains($"Label \"{Server.HttpUrl}/files/booking-help-book-vi.html\"", phone.Screen);
        }

        [Fact]
        public void AboutShowsTheAppAndOpensTheStoreAndTheShareAndFeedbackOpensItsPage()
        {
            var phone = OnTheAccountPage();
            phone.Tap("| Giới thiệu / Chia sẻ");
            Assert.Contains("Label \"Phiên bản: 1.0\"", phone.WaitFor("AboutPage"));
            // A tap that leaves the app returns the intent it sent, with its action and data.
            Assert.Contains("android.intent.action.VIEW https://play.google.com/store/apps/details?id=com.pridezo.taxi", phone.Tap("Đánh giá"));
            Assert.Contains("android.intent.action.SEND http://127.0.0.1/files/home-store.html", phone.Tap("Chia sẻ"));

            phone.Do("back");
            // Waits out the half second in which a command ignores another tap, as Press in
            // RegisterTests does.
            phone.Do("wait 0.6");
            phone.Tap("| Góp ý");
            phone.WaitFor("FeedBackPage");
        }

        [Fact]
        public void FeedbackNeedsATitleAndGoesToTheServerWithTheChosenType()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Tài khoản");
            phone.WaitFor("== AccountDetailOfG7Page");
            phone.Tap("Góp ý");
            Assert.Contains($"Label \"{Strings.FeedbackTypeSelectName}\"", phone.WaitFor("== FeedBackPage"));
            // Sending with no title shows the validation toast; the send button's text is
            // SFeedbackSend in upper case.
            Assert.Contains("toast: " + Strings.SFeedbackValidateTitle, phone.Tap(Strings.SFeedbackSend.ToUpper()));

            var title = "Xe đến muộn " + Guid.NewGuid().ToString("N");
            phone.Tap("Button \"Thái độ lái xe\"");
            // Taps the type button, then the row of the type wanted.
            phone.Tap("Row \"Giá cước\"");
            phone.Type(Strings.SFeedbackTitle, title);
            phone.Type("Editor", "Tài xế đến muộn mười phút");
            phone.Do("wait 0.6");
            phone.Tap(Strings.SFeedbackSend.ToUpper());
            phone.WaitFor("toast: " + Strings.SFeedbackSendSuccess);
            var data = ThisMachine.BookingServer.Data;
            var feedback = data.Feedbacks.Single(f => f.Title == title);
            // The stored feedback has the id of the chosen type and the typed content.
            Assert.Equal((data.FeedbackTypes.Single(t => t.Name == "Giá cước").Id, "Tài xế đến muộn mười phút"), (feedback.FeedbackTypeId, feedback.Content));
        }

        [Fact]
        public void WithoutArticlesTheHelpSaysSoAndTheRetryLoadsThemOnceThereAreSome()
        {
            var articles = ThisMachine.BookingServer.Data.Booking.HelpArticles;
            var phone = OnTheAccountPage();
            // The server's list is empty only while the help page loads and is then restored, so
            // the retry finds the articles.
            ThisMachine.BookingServer.Data.Booking.HelpArticles = new List<HelpArticleRecord>();
            try
            {
                phone.Tap("| Trợ giúp");
                phone.WaitFor("Chưa cập nhật được trợ giúp!");
            }
            finally
            {
                ThisMachine.BookingServer.Data.Booking.HelpArticles = articles;
            }
            phone.Tap("Thử lại");
            phone.WaitFor("Row \"Cách đặt xe\"");
        }
    }
}
