/*
 * Fetches the signed-in user's member card details and checks the returned card status before
 * passing the response on. GetMemberCard and GetMemberCardNoValidate both go through
 * GetCustGetCardDetail, which uses the V5 or V4 controller depending on the VersionApi flag;
 * either way the caller gets a CustGetCardDetailV4Response. The request credentials come from
 * SessionStore.User. CheckMemberCardWhenNotExist turns a problem status into a dialog, which may
 * lead to the card creation page, and returns false. Failures go to the caller's error handler or,
 * if none is given, to a generic failure dialog.
 */
using System;
using System.Collections.Generic;
using Shared.Business.Components.MemberCard.AssociateCard;
using Shared.Business.Components.MemberCard.PinCode;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Controller.Card;
using Shared.Connect.ApiCore;
using Shared.Core.Extender;
using Shared.Core.Dialog;
using Shared.Connect.Controller.Account.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    public static class MemberCardUtils
    {
        /// <summary>
        /// Calls action only when CheckMemberCardWhenNotExist returns true. For a problem status
        /// the dialog is shown and action is never invoked, because no accept callback is passed.
        /// </summary>
        public static void GetMemberCard(Action<CustGetCardDetailV4Response> action, Action<ErrorCode, HttpResponse<CustGetCardDetailV4Response>> error = null, bool isWaiting = true)
        {
            GetCustGetCardDetail(response =>
            {
                // A missing CardDetail becomes an empty model so the fields below can be read
                // without null checks. Those default values then prefill the creation page if the
                // user follows the dialog there.
                var detail = response.CardDetail ?? new MemberCardV4Model();
                if (CheckMemberCardWhenNotExist(new RegisterCardModel()
                    {
                        Birthday = detail.Birthday,
                        Email = detail.Email,
                        Gender = detail.Gender,
                        CustomerName = detail.PartnerName,
                        PhoneNumber = detail.Mobile
                    }, response.Status))
                {
                    action?.Invoke(response);
                }
            }, error, isWaiting);
        }

        /// <summary>
        /// Skips the status check, so complete also receives responses whose Status would block
        /// GetMemberCard.
        /// </summary>
        public static void GetMemberCardNoValidate(Action<CustGetCardDetailV4Response> complete, Action<ErrorCode, HttpResponse<CustGetCardDetailV4Response>> error = null, bool isWaiting = true)
        {
            GetCustGetCardDetail(response =>
            {
                complete?.Invoke(response);
            }, error, isWaiting);
        }

        /// <summary>
        /// Callers receive the same response type from both branches, so they do not depend on
        /// which endpoint answered.
        /// </summary>
        private static async void GetCustGetCardDetail(Action<CustGetCardDetailV4Response> complete, Action<ErrorCode, HttpResponse<CustGetCardDetailV4Response>> error = null, bool isWaiting = true)
        {
            if (VersionApi.V2024060400.IsUpdated())
            {
                GetCustGetCardDetailV5(complete, error, isWaiting);
            }
            else
            {
                GetCustGetCardDetailV4(complete, error, isWaiting);
            }
        }

        /// <summary>
        /// The stored phone number is sent as both UserName and Mobile, together with the stored
        /// password. Without an error handler, ShowError shows the generic dialog. With one, the
        /// handler gets the code and the raw HTTP response, and no dialog is shown.
        /// </summary>
        private static async void GetCustGetCardDetailV4(Action<CustGetCardDetailV4Response> complete, Action<ErrorCode, HttpResponse<CustGetCardDetailV4Response>> error = null, bool isWaiting = true)
        {
            var request = new CustGetCardDetailV4Request
            {
                UserName = SessionStore.User.Phone,
                Mobile = SessionStore.User.Phone,
                Password = SessionStore.User.Password
            };
            
            await new CustGetCardDetailV4Controller()
                .IsWaiting(isWaiting)
                .SetRetry(1)
                .OnSubscribe(request)
                .OnError((i, response) =>
                {
                    if (error == null)
                    {
                        ShowError(i);
                    }
                    else
                    {
                        error.Invoke(i, response);
                    }
                })
                .OnComplete(response =>
                {
                    complete?.Invoke(response);
                });
        }
        /// <summary>
        /// Mirrors the V4 path with the V5 request and controller, including the same retry setting
        /// and error routing.
        /// </summary>
        private static async void GetCustGetCardDetailV5(Action<CustGetCardDetailV4Response> complete, Action<ErrorCode, HttpResponse<CustGetCardDetailV4Response>> error = null, bool isWaiting = true)
        {
            var request = new CustGetCardDetailV5Request
            {
                UserName = SessionStore.User.Phone,
                Mobile = SessionStore.User.Phone,
                Password = SessionStore.User.Password
            };
            
            await new CustGetCardDetailV5Controller()
                .IsWaiting(isWaiting)
                .SetRetry(1)
                .OnSubscribe(request)
                .OnError((i, response) =>
                {
                    if (error == null)
                    {
                        ShowError(i);
                    }
                    else
                    {
                        error.Invoke(i, response);
                    }
                })
                .OnComplete(response =>
                {
                    complete?.Invoke(response);
                });
        }

        /// <summary>
        /// The code argument is ignored, so every error shows the same message.
        /// </summary>
        public static void ShowError(ErrorCode code)
        {
            UnitDialog.Get().SetMessage(Strings.CustGetCardDetailFail).ShowAsync();
        }

        /// <summary>
        /// Returns true, after calling accept(true), only when the status maps to no message. The
        /// dialogs open asynchronously, so false is returned before the user answers. accept(false)
        /// runs only when the user cancels the pair dialog or confirms the plain dialog. Accepting
        /// the pair dialog navigates to the creation page and never calls accept.
        /// </summary>
        public static bool CheckMemberCardWhenNotExist(RegisterCardModel registerCardModel, CardPaymentStatus status, Action<bool> accept = null)
        {
            // A status whose lookup gives a null or blank message passes the check.
            var strMessage = MapCardPaymentStatus.TryGet(status);

            if (!string.IsNullOrWhiteSpace(strMessage))
            {
                // Example: CardNotActive with IsAssociateApp true shows the
                // AcceptRegisterMemberCard label and opens the creation page with Status
                // CardNotActive. CardNotAssociateWithApp shows LinkMemberCardButton and passes
                // LinkCardAfterLink. When IsAssociateApp is false, both statuses fall through to
                // the plain dialog.
                if ((status == CardPaymentStatus.CardNotAssociateWithApp || status == CardPaymentStatus.CardNotActive) && Config.ConfigParam.GetMemberCardAndBonusPointConfig().IsAssociateApp)
                {
                    PairDialog.Get().SetMessage(strMessage).SetAcceptLabel(status == CardPaymentStatus.CardNotActive ? Strings.AcceptRegisterMemberCard : Strings.LinkMemberCardButton)
                        .SetAcceptAction(popup =>
                        {
                            PageMap.Next(new CreateMemberCardPage(new CreateMemberCardParam()
                            {
                                CustomerName = registerCardModel.CustomerName,
                                PhoneNumber = registerCardModel.PhoneNumber,
                                Email = registerCardModel.Email,
                                Birthday = registerCardModel.Birthday,
                                Gender = registerCardModel.Gender,
                                Status = status == CardPaymentStatus.CardNotActive ? status : CardPaymentStatus.LinkCardAfterLink,
                            }));
                        })
                        .SetCancelAction(popup =>
                        {
                            accept?.Invoke(false);
                        })
                        .ShowAsync();

                    return false;
                }

                UnitDialog.Get().SetMessage(strMessage).SetAcceptAction(popup => { accept?.Invoke(false); }).ShowAsync();

                return false;
            }

            accept?.Invoke(true);

            return true;
        }

        /// <summary>
        /// Each read builds a new dictionary from the current Strings values. CardNotExist and
        /// CardNotActive share one message, and statuses not listed here count as valid.
        /// </summary>
        public static IDictionary<CardPaymentStatus, string> MapCardPaymentStatus => new Dictionary<CardPaymentStatus, string>
        {
            { CardPaymentStatus.CardNotExist, Strings.MemberCardNotExist },
            { CardPaymentStatus.CardNotActive, Strings.MemberCardNotExist },
            { CardPaymentStatus.CardLocked, Strings.MemberCardLock },
            { CardPaymentStatus.ExpiredCard, Strings.MemberCardTimeNotValid },
            { CardPaymentStatus.CardNotAssociateWithApp, Strings.CardNotAssociateWithAppNotify },
        };

        /// <summary>
        /// Like MapCardPaymentStatus, this builds a fresh dictionary on every access.
        /// </summary>
        public static IDictionary<GenderEnum, string> MapGenderEnum => new Dictionary<GenderEnum, string>
        {
            { GenderEnum.Male, Strings.Male },
            { GenderEnum.Female, Strings.Female },
            { GenderEnum.Other, Strings.Other },
        };
    }

    /// <summary>
    /// Carries the customer fields copied from a card detail into CreateMemberCardParam when the
    /// user is sent to create or link a card.
    /// </summary>
    public class RegisterCardModel
    {
        public string CustomerName { get; set; }

        public string PhoneNumber { get; set; }

        public GenderEnum Gender { get; set; }

        public string Email { get; set; }

        public long Birthday { get; set; }
    }
}
