/*
 * Drives the app on a simulated Phone through sign-in by phone, sign-up and the SMS code page.
 * Each step checks the screen text it returns and what the in-process booking server stored in its
 * ServerData. Helpers put customers straight into the server's data, open the sign-in or sign-up
 * page, and fill fields found by their labels; the tests chain them. Every test uses a new random
 * number, so SentTo sees only that test's SMS, and their count shows how often the server was
 * asked.
 */
using System;
using System.Linq;
using BookingServer;
using Xunit;
using Strings = Shared.Business.Resources.Strings;

namespace PrideZo.Tests
{
    /// <summary>Sign-in by phone, sign-up and the SMS code, on a freshly installed app.</summary>
    public class RegisterTests
    {
        /// <summary>
        /// Reading the property starts the shared server on first use, so it is up before any Phone
        /// this class creates starts the app.
        /// </summary>
        public RegisterTests()
        {
            _ = ThisMachine.BookingServer;
        }

        static ServerData Data => ThisMachine.BookingServer.Data;

        /// <summary>
        /// Ten digits: "09" plus a number from 10000000 to 99999998, since Next excludes its upper
        /// bound; for example 0912345678.
        /// </summary>
        static string NewNumber() => "09" + new Random().Next(10000000, 99999999);

        /// <summary>
        /// Adds an active customer under a new 32-digit hex id straight into the server's
        /// dictionary, skipping sign-up, so that sign-in finds the phone known.
        /// </summary>
        internal static Customer Registered()
        {
            var customer = new Customer { Id = Guid.NewGuid().ToString("N"), Phone = NewNumber(), Name = "Lan", IsActive = true };
            Data.Customers[customer.Id] = customer;
            return customer;
        }

        /// <summary>
        /// In the order the server logged them, so Last() is the newest code and the count is the
        /// number of sends.
        /// </summary>
        internal static Sms[] SentTo(string number) => Data.SentSms.Where(sms => sms.Phone == number).ToArray();

        static Phone OnSignIn()
        {
            var phone = new Phone();
            phone.WaitFor("== SignInPageOfG7 ==");
            return phone;
        }

        /// <summary>Taps a button as a person does, not twice in the half second its command ignores.</summary>
        internal static string Press(Phone phone, string text)
        {
            phone.Do("wait 0.5");
            return phone.Tap(text);
        }

        /// <summary>
        /// Types into the entry whose text holds the placeholder "(Nhập số điện thoại" and presses
        /// "Tiếp tục". It returns the screen after the tap, where a check's toast shows.
        /// </summary>
        internal static string SignIn(Phone phone, string number)
        {
            phone.Type("(Nhập số điện thoại", number);
            return Press(phone, "Tiếp tục");
        }

        static Phone OnSignUp()
        {
            var phone = OnSignIn();
            Press(phone, "Label \"Đăng ký\"");
            phone.WaitFor("== SignUpG7Page ==");
            return phone;
        }

        /// <summary>Types into the first field under the label (the sign-up fields are known by their labels).</summary>
        internal static void Fill(Phone phone, string label, string text)
        {
            // Lines before the one holding the label are dropped, and the first Entry line after
            // it is the field. Its id is the text between the leading '[' and the first ']': [7]
            // Entry "" (Email) gives Substring(1, 2 - 1) = "7" and the command "type 7 lan@". A
            // label not on screen leaves no lines, and First throws.
            var lines = phone.Screen.Split('\n').SkipWhile(line => !line.Contains($"Label \"{label}"));
            var field = lines.First(line => line.Contains("] Entry "));
            phone.Do($"type {field.Substring(1, field.IndexOf(']') - 1)} {text}");
        }

        [Fact]
        public void ARegisteredPhoneGetsItsCodeOnTheSmsPageWithTheWaitWindow()
        {
            var customer = Registered();
            var phone = OnSignIn();

            SignIn(phone, customer.Phone);

            Assert.Contains("toast: Mã đăng nhập đã được gửi", phone.WaitFor("== ValidateSmsV2Page =="));
            Assert.Contains($"Label \"{customer.Phone}\"", phone.Screen);
            // The countdown starts at one minute and may have ticked to anywhere from 00:59 to
            // 00:50 by the time the screen is read.
            Assert.Matches("Label \"(01:00|00:5\\d)\"", phone.Screen);
            Assert.Single(SentTo(customer.Phone));
        }

        [Fact]
        public void SignInChecksThePhoneSendsAnUnknownOneToSignUpAndReopensTheCodeInsideTheWindow()
        {
            var phone = OnSignIn();
            Assert.Contains("toast: " + Strings.UserRegisterPhoneEmpty, Press(phone, "Tiếp tục"));
            Assert.Contains("toast: " + Strings.AccountsPatternPhone, SignIn(phone, "0212345678"));

            var unknown = NewNumber();
            // An unknown number gets a toast and no SMS, and the sign-up page opens with the
            // number already in its phone entry.
            Assert.Contains("toast: Số điện thoại chưa được đăng ký", SignIn(phone, unknown));
            Assert.Contains($"Entry \"{unknown}\"", phone.WaitFor("== SignUpG7Page =="));
            Assert.Empty(SentTo(unknown));

            var customer = Registered();
            // Back from sign-up to sign-in; a known number then opens the code page and sends its
            // one SMS.
            phone.Do("back");
            SignIn(phone, customer.Phone);
            phone.WaitFor("== ValidateSmsV2Page ==");
            phone.Do("back");
            phone.Do("wait 1");
            // Inside the wait window (after its first second) the code page opens again without asking the server.
            Assert.DoesNotContain("toast", SignIn(phone, customer.Phone));
            Assert.Contains("== ValidateSmsV2Page ==", phone.Screen);
            // Still one SMS: reopening the page inside the window sent no second code.
            Assert.Single(SentTo(customer.Phone));
        }

        [Fact]
        public void ANewCustomerSignsUpAndGetsTheSmsPage()
        {
            var number = NewNumber();
            var phone = OnSignUp();

            Fill(phone, "Nhập số điện thoại", number);
            Fill(phone, "Tên của bạn", "Lan");
            // Ticking the box accepts the terms; without it sign-up is refused, as the next test
            // shows.
            phone.Tap("CheckBox");
            Press(phone, "Label \"Đăng ký\"");

            Assert.Contains("toast: Mã đăng ký tài khoản đã được gửi", phone.WaitFor("== ValidateSmsV2Page =="));
            var customer = Data.CustomerByPhone(number);
            Assert.Equal("Lan", customer.Name);
            // Sign-up stores the customer with the typed name but not yet active.
            Assert.False(customer.IsActive);
            Assert.Single(SentTo(number));
        }

        [Fact]
        public void SignUpWantsTheNameAnEmailThatIsOneAndTheTermsAndShowsTheServersRefusal()
        {
            var number = NewNumber();
            var phone = OnSignUp();
            Fill(phone, "Nhập số điện thoại", number);

            // Each press shows the first unmet check, in this order: name, email format, terms.
            // The email may be left empty, but "lan@" is refused.
            Assert.Contains("toast: " + Strings.UserRegisterNameEmpty, Press(phone, "Label \"Đăng ký\""));
            Fill(phone, "Tên của bạn", "Lan");
            Fill(phone, "Email", "lan@");
            Assert.Contains("toast: " + Strings.AccountsPatternEmail, Press(phone, "Label \"Đăng ký\""));
            Fill(phone, "Email", "lan@example.com");
            Assert.Contains("toast: " + Strings.AccountsTermOfUsedError, Press(phone, "Label \"Đăng ký\""));

            phone.Tap("CheckBox");
            // The server does not know a random referral code, so it refuses with a dialog; the
            // page stays and no customer is stored.
            Fill(phone, "Mã giới thiệu", NewNumber());
            Press(phone, "Label \"Đăng ký\"");

            Assert.Contains("Mã giới thiệu bạn đã nhập không chính xác", phone.WaitFor("popup UnitDialog"));
            Assert.Contains("== SignUpG7Page ==", phone.Tap("ĐỒNG Ý"));
            Assert.Null(Data.CustomerByPhone(number));
        }

        [Fact]
        public void SigningUpAnExistingAccountLeadsToSignInWithItsPhone()
        {
            var customer = Registered();
            var phone = OnSignUp();
            Fill(phone, "Nhập số điện thoại", customer.Phone);
            Fill(phone, "Tên của bạn", "Lan");
            phone.Tap("CheckBox");
            Press(phone, "Label \"Đăng ký\"");

            Assert.Contains(Strings.UserSignUpWhenAcountExisted, phone.WaitFor("popup UnitDialog"));
            // The dialog's sign-in button carries the typed phone into sign-in, which ends on the
            // code page with one SMS.
            phone.Tap("ĐĂNG NHẬP");

            Assert.Contains($"Label \"{customer.Phone}\"", phone.WaitFor("== ValidateSmsV2Page =="));
            Assert.Single(SentTo(customer.Phone));
        }

        [Fact]
        public void TheSmsCodeOpensTheAppWhichThenStartsOnTheBookingHome()
        {
            var customer = Registered();
            var phone = OnSignIn();
            SignIn(phone, customer.Phone);
            phone.WaitFor("== ValidateSmsV2Page ==");

            phone.Type("Mã OTP", SentTo(customer.Phone).Last().Code);
            Press(phone, "Xác nhận");
            phone.WaitFor("== PermissionPage ==");
            phone.Tap("Cho phép");
            phone.CloseNews();
            Assert.Contains("Map at 21.0285,105.8542", phone.WaitFor("== BookingPageOfG7 =="));

            Assert.True(SentTo(customer.Phone).Last().IsUsed);
            // A new Phone on the same data folder restarts the app on the same storage. The stored
            // login opens straight on the booking home with the customer's name.
            phone = new Phone(phone.DataFolder);
            phone.CloseNews();
            Assert.Contains("Lan", phone.WaitFor("== BookingPageOfG7 =="));
        }

        [Fact]
        public void AWrongCodeShowsWrongOtpAndAfterTheCountdownANewCodeReplacesTheOld()
        {
            // Shortens the 60-second wait to 2 by editing the config's JSON text. The text must
            // hold "waitSmsTime":60 exactly; otherwise Replace changes nothing and the retry
            // button does not come within the 5 seconds waited below.
            var account = Data.Configs.Find(config => config.Key == "ACCOUNT_CONFIG").Value.Replace("\"waitSmsTime\":60", "\"waitSmsTime\":2");
            ThisMachine.WithServerConfig(() =>
            {
                var customer = Registered();
                var phone = OnSignIn();
                SignIn(phone, customer.Phone);
                phone.WaitFor("== ValidateSmsV2Page ==");
                var first = SentTo(customer.Phone).Last().Code;

                // The code without its first digit, so it cannot match.
                phone.Type("Mã OTP", first.Substring(1));
                Assert.Contains($"Label \"{Strings.WrongOTP}\"", Press(phone, "Xác nhận"));

                // The retry button shows once the 2-second window is over.
                phone.WaitFor(Strings.UserVerifyTryBtn, 5);
                Assert.Contains("toast: Mã xác thực mới đã được gửi", Press(phone, Strings.UserVerifyTryBtn));
                Assert.Equal(2, SentTo(customer.Phone).Length);
                Assert.Contains("Entry \"\" (Mã OTP)", phone.Screen);

                // Once the second code is sent, the first one is refused with the wrong-OTP label
                // and toast, and only the newest code gets through.
                phone.Type("Mã OTP", first);
                Press(phone, "Xác nhận");
                Assert.Contains($"Label \"{Strings.WrongOTP}\"", phone.WaitFor("toast: Bạn nhập sai mã OTP"));
                phone.Type("Mã OTP", SentTo(customer.Phone).Last().Code);
                Press(phone, "Xác nhận");
                phone.WaitFor("== PermissionPage ==");
            }, ("ACCOUNT_CONFIG", account));
        }
    }
}
