/*
 * Navigation helpers for the register and sign-in flow. When the IOsVersion.IOs13 flag is set, the
 * current page is swapped out instead of being pushed or popped. The class also records SMS wait
 * windows and OTP codes in SharedCache.TimeWaitSmsV2. A demo phone number can trigger a dialog
 * that switches the app to the test server and restarts it.
 */
using Shared.Business.Config;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Business.Storage.Preference;
using Shared.Business.Utilities;
using Shared.Core;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Resources;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Business.Components.Register
{
    public static class RegisterUtils
    {
        /// <summary>
        /// When IOs13 is set, each step replaces the current root, so no back stack builds up.
        /// Otherwise the page is pushed as normal.
        /// </summary>
        public static void Next(Page page)
        {
            if (IOsVersion.IOs13)
            {
                // use replace instead of next
                PageMap.Replace(page);
            }
            else
            {
                PageMap.Next(page);
            }
        }

        /// <summary>
        /// Under IOs13 there is no stack to pop, so the given page replaces the current one.
        /// Otherwise the argument is ignored and PageMap.Back pops.
        /// </summary>
        public static void Back(Page page)
        {
            if (IOsVersion.IOs13)
            {
                PageMap.Replace(page);
            }
            else
            {
                PageMap.Back();
            }
        }

        public static void ShowSignUpPage(RegisterParam registerParam)
        {
            Next(PageMap.NavigationNextPage.GetSignUpPage(registerParam));
        }

        public static void ShowValidateSmsPage(ValidateSmsParam param)
        {
            Next(PageMap.NavigationNextPage.GetValidateSmsPage(param));
        }

        public static void ShowSetupPasswordPage(SetupPasswordParam param)
        {
            Next(PageMap.NavigationNextPage.GetSetupPasswordPage(param));
        }

        public static void GoBackFromValidateSmsPage()
        {
            // There is no previous page to return to under IOs13, so the register entry page is
            // rebuilt instead.
            if (IOsVersion.IOs13)
            {
                ShowRegister();
            }
            else
            {
                PageMap.Back();
            }
        }

        public static Page GetSignInPage(SignInParam param)
        {
            return new NavigationPage(PageMap.NavigationNextPage.GetSignInPage(param))
            {
                BarTextColor = Color.White,
                BarBackgroundColor = Colors.Primary
            };
        }

        public static void ShowRegister()
        {
            // The IsSignup account setting chooses between the register page and the sign-in page.
            // Both are wrapped in a NavigationPage with the same bar colours.
            if (ConfigParam.GetAccountConfig().IsSignup)
            {
                PageMap.Replace(new NavigationPage(new RegisterPage())
                {
                    BarTextColor = Color.White,
                    BarBackgroundColor = Colors.Primary
                });
            }
            else
            {
                PageMap.Replace(GetSignInPage(new SignInParam()));
            }
        }

        public static SharedTimeWaitSms SetSharedTimeWaitSms(AccountConfig config)
        {
            // EndTime is taken WaitSmsTime seconds after StartTime. For example, a WaitSmsTime of
            // 60 gives an EndTime 60 seconds later, through the same CurrentSeconds conversion.
            // Storing the result overwrites any earlier wait window.
            SharedTimeWaitSms shared = new SharedTimeWaitSms
            {
                StartTime = DateTime.Now.CurrentSeconds(),
                EndTime = DateTime.Now.AddSeconds(config.WaitSmsTime).CurrentSeconds()
            };
            SharedCache.TimeWaitSmsV2 = shared;
            return shared;
        }

        public static SharedTimeWaitSms SetSharedOtpMessage(string otp)
        {
            SharedTimeWaitSms shared = SharedCache.TimeWaitSmsV2;
            // With no recorded wait window, the OTP is dropped and null is returned.
            if (shared == null) return null;
            shared.SmsOtpCode = otp;
            // Assigns the changed object back through the cache property.
            SharedCache.TimeWaitSmsV2 = shared;
            return shared;
        }

        public static string ConvertRuleViolenceTime(long serverTime)
        {
            // Reads serverTime as seconds through Second2DateTime and formats it to the minute.
            return serverTime.Second2DateTime().ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// Returns true when the dialog was shown, so the caller should stop its normal flow.
        /// Returns false for a non-demo number or when the test server is already in use.
        /// </summary>
        public static bool ShowDemoPhone(string phoneNumber, Action cancel = null)
        {
            if (ConfigParam.GetDeveloperConfig().CheckDemoPhone(phoneNumber))
            {
                if (SharedCache.IsUseServerTest) return false;

                PairDialog.Current
                    .SetMessage($"Bạn đang mong muốn chạy thử nghiệm phiên bản: \"{VersionTracking.CurrentVersion}\"")
                    .SetCancelAction(delegate
                    {
                        cancel?.Invoke();
                    })
                    .SetAcceptAction(async delegate
                    {
                        // The flag, the user's phone and cleared version data are all written
                        // before the restart.
                        SharedCache.IsUseServerTest = true;
                        UserDao.Insert(new User
                        {
                            Phone = phoneNumber
                        });
                        VersionDataDao.DeleteAll();
                        UiUtils.RestartApp();
                    })
                    .ShowAsync();
                // ShowAsync is not awaited, so true comes back before the user answers.
                return true;
            }

            return false;
        }
    }
}
