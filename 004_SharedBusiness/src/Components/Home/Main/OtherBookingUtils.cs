/*
 * Handles booking a trip for another person. TapOtherBookRoute is called with a tapped route, and
 * for the one route code it recognises it asks the server whether the account may book for others.
 * If allowed, it reuses the other user already stored in the active booking or opens
 * BookForOtherPage to enter one, then passes that user to the caller's action.
 * GetUserBookForOtherConfig performs that permission request.
 */
using System;
using System.Threading.Tasks;
using Shared.Business.Components.Dashboard;
using Shared.Business.Components.Home.Confirm.BookOtherUser;
using Shared.Business.Resources;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller;
using Shared.Core.Dialog;
using Shared.Core.Log;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    public static class OtherBookingUtils
    {
        private static Storage.ActiveBookedStore ActiveBooked => Storage.SessionStore.ActiveBooked;

        public static async Task<bool> TapOtherBookRoute(RoutesModel routesModel, System.Action<Storage.Bo.User> action)
        {
            // Only this route code is handled here; any other code returns false so the caller
            // treats the tap as an ordinary route.
            if (routesModel.Model.RouteCode == "TUYENDATHO")
            {
                // Awaits the permission check with a waiting indicator shown.
                var configRes = await GetUserBookForOtherConfig(isWaiting: true);
                // When booking for others is not allowed, any stored other user is cleared and a
                // long toast is shown, and true is still returned to report the tap as handled.
                if (!configRes.IsBookForOtherEnable)
                {
                    ActiveBooked.ResetOtherUser();
                    Toast.Show(content: Strings.AccountDoesNotAllowBookForOther,
                               duration: Core.Constant.ToastDuration.Long);
                    return true;
                }

                // A stored user that passes IsPhone is reused without opening the form.
                if (ActiveBooked.OtherUser != null && ActiveBooked.OtherUser.IsPhone())
                {
                    action?.Invoke(obj: ActiveBooked.OtherUser);
                }
                else
                {
                    // Otherwise the form opens prefilled with the stored user, which may be null.
                    // Cancel clears the stored user; accept stores the result, goes back a page,
                    // and only then calls action with it.
                    PageMap.Next(page: new BookForOtherPage(param: new BookForOtherParam
                                                                   {
                                                                       Model = ActiveBooked.OtherUser,
                                                                       IsEditable = configRes.IsBookForOtherEditable,
                                                                       CancelAction = () => ActiveBooked
                                                                          .ResetOtherUser(),
                                                                       AcceptAction = (Storage.Bo.User model) =>
                                                                                      {
                                                                                          ActiveBooked.OtherUser =
                                                                                              model;
                                                                                          PageMap.Back();
                                                                                          action
                                                                                             ?.Invoke(obj: ActiveBooked
                                                                                                 .OtherUser);
                                                                                      }
                                                                   }));
                }

                return true;
            }

            return false;
        }

        public static async Task<GetUserBookForOtherResponse> GetUserBookForOtherConfig(bool isWaiting = false)
        {
            // Starts as a default response and is replaced only inside OnComplete. Errors are only
            // logged, so the caller gets this default if no result is delivered.
            GetUserBookForOtherResponse config = new GetUserBookForOtherResponse();
            var request = new GetUserBookForOtherRequest
                          {
                              Phonenumber = Storage.SessionStore.User.Phone
                          };
            await new GetUserBookForOtherConfigController().IsWaiting(waiting: isWaiting)
               .OnSubscribe(request: request)
               .OnError(onError: (i, response) =>
                                 Logger.Debug(message: $"GetUserBookForOtherConfigController ErrorCode{i}:{response}"))
               .OnComplete(onComplete: res => config = res);
            return config;
        }
    }
}
