using System;
using System.Threading.Tasks;
using Shared.Business.Config;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account;
using Shared.Connect.Controller.Account.Model;
using Shared.Core.Dialog;

namespace Shared.Business.Components.Register
{
    /// <summary>
    /// The account calls: sign-in and sign-up send an SMS code, the code check signs the customer
    /// in. Each outcome goes to the callback with the server's message; a failed call shows its
    /// message in a dialog and does not reach the callback.
    /// </summary>
    public static class RegisterProcess
    {
        /// <summary>The phone becomes the session's user, whose code the SMS page checks.</summary>
        public static async Task DoSignIn(string phone, Action<RegisterCode, string, User> callback)
        {
            await new CustLoginController()
                .SetMethodName(ConfigParam.GetHttpMethodConfig().CustLogin)
                .IsWaiting(true)
                .OnSubscribe(new CustLoginRequest { Phone = phone })
                .OnError(ShowError)
                .OnComplete(response =>
                {
                    var user = new User { Phone = phone };
                    SessionStore.User = user;
                    callback(response.Code, response.Message, user);
                });
        }

        /// <summary>The callback gets the user that was sent, to be kept on Success.</summary>
        public static async Task DoRegisterV2(User user, bool isAgreeTerms, Action<RegisterCode, string, User> callback)
        {
            await new RegisterV2Controller()
                .IsWaiting(true)
                .OnSubscribe(new RegisterV2Request
                {
                    Phone = user.Phone,
                    Name = user.Name,
                    Email = user.Email,
                    ReferCode = user.ReferCode,
                    Address = user.Address,
                    IsAgreeTerms = isAgreeTerms
                })
                .OnError(ShowError)
                .OnComplete(response => callback(response.Code, response.Message, user));
        }

        public static async Task DoRegisterV3(User user, Action<RegisterCode, string, User> callback)
        {
            await new RegisterV3Controller()
                .IsWaiting(true)
                .OnSubscribe(new RegisterV3Request
                {
                    Phone = user.Phone,
                    Name = user.Name,
                    Email = user.Email,
                    ReferCode = user.ReferCode,
                    Address = user.Address,
                    DateOfBirth = user.DateOfBirth,
                    Gender = user.Gender
                })
                .OnError(ShowError)
                .OnComplete(response => callback(response.Code, response.Message, user));
        }

        public static async Task DoRegisterV5(User user, Action<RegisterV5Response, string, User> callback)
        {
            await new RegisterV5Controller()
                .IsWaiting(true)
                .OnSubscribe(new RegisterV5Request
                {
                    Phone = user.Phone,
                    Name = user.Name,
                    Email = user.Email,
                    ReferCode = user.ReferCode,
                    Address = user.Address,
                    DateOfBirth = user.DateOfBirth,
                    Gender = user.Gender
                })
                .OnError(ShowError)
                .OnComplete(response => callback(response, response.Message, user));
        }

        /// <summary>Keeps the user on the phone; they are the session's user from now on.</summary>
        public static void UpdateUserInDatabase(User user)
        {
            UserDao.Update(user);
        }

        /// <summary>
        /// A right code (Success or SignUpSuccess) stores the signed-in customer and shows the
        /// next page, the permission or overview flow; the callback gets every outcome.
        /// </summary>
        public static async Task VerifyByPhone(string phone, string verifyCode, Action<RegisterCode, string> callback)
        {
            await new VerifyByPhoneController()
                .IsWaiting(true)
                .OnSubscribe(new VerifyByPhoneRequest { Phone = phone, VerifyCode = verifyCode })
                .OnError(ShowError)
                .OnComplete(response =>
                {
                    if (response.Code == RegisterCode.Success || response.Code == RegisterCode.SignUpSuccess)
                    {
                        UserDao.Insert(ToUser(response.Customer));
                        PageMap.NavigationNextPage.ShowPermissionPage();
                    }

                    callback(response.Code, response.Message);
                });
        }

        /// <summary>Sends the phone a new code; the one sent before stops counting.</summary>
        public static async Task ResendCode(string phone, Action<RegisterCode, string> callback)
        {
            await new ResendCodeV2Controller()
                .IsWaiting(true)
                .OnSubscribe(new ResendCodeV2Request { Phone = phone })
                .OnError(ShowError)
                .OnComplete(response => callback(response.Code, response.Message));
        }

        private static void ShowError<T>(ErrorCode code, HttpResponse<T> response)
        {
            UnitDialog.Get().SetMessage(response.Message).ShowAsync();
        }

        private static User ToUser(CustomerModel customer)
        {
            return new User
            {
                Id = customer.Id,
                Phone = customer.Phone,
                Password = customer.Password,
                Name = customer.Name,
                Email = customer.Email,
                Address = customer.Address,
                DateOfBirth = customer.DateOfBirth,
                Gender = customer.Gender,
                ReferCode = customer.ReferCode,
                ProfileImageBase64 = customer.ProfileImageBase64
            };
        }
    }
}
