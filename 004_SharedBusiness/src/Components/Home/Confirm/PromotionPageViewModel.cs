/*
 * Lists the promotion codes available for the active booking and reports the user's pick back
 * through a callback. OnCreateView and refresh both fetch codes with a request built from the
 * session user and the booked route. Each fetched code becomes an item view model whose brand
 * label comes from its brand list. The page's buttons, an item's selection callback and the detail
 * page's actions all set PromotionCode and invoke the callback with a PromotionCallbackParam. They
 * read that callback from the parameters stored by UpdateParams, so UpdateParams must run before
 * any of them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Components.Promotion;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Confirm
{
    public class PromotionPageViewModel : WaitListViewViewModel<PromotionItemViewModel>
    {
        private string _promotionCode;
        private string _promotionMessage;
        private bool _showMessage;
        private PromotionPageParam _params;

        public DelegateCommand CancelCommand { get; set; }
        public DelegateCommand ConfirmCommand { get; set; }

        public string PromotionCode
        {
            get => _promotionCode;
            set => SetProperty(ref _promotionCode, value);
        }

        public string PromotionMessage
        {
            get => _promotionMessage;
            set => SetProperty(ref _promotionMessage, value);
        }

        public bool ShowMessage
        {
            get => _showMessage;
            set => SetProperty(ref _showMessage, value);
        }

        /// <summary>
        /// Read through the stored parameters on each use, so it throws if UpdateParams has not
        /// stored any yet.
        /// </summary>
        private Action<PromotionCallbackParam> CallbackAction => _params.CallbackAction;

        public PromotionPageViewModel()
        {
            CancelCommand = new DelegateCommand(Cancel);
            ConfirmCommand = new DelegateCommand(Confirm);
        }

        public void UpdateParams(PromotionPageParam param)
        {
            _params = param;

            // A blank or whitespace CurrentCode leaves the existing PromotionCode as it is rather
            // than clearing it.
            if (!string.IsNullOrWhiteSpace(_params.CurrentCode))
            {
                PromotionCode = _params.CurrentCode;
            }
        }

        /// <summary>
        /// Base setup runs first, then the codes load; because the override is async void, its
        /// caller does not wait for the load.
        /// </summary>
        public override async void OnCreateView()
        {
            base.OnCreateView();
            await GetListPromotionCodes();
        }

        /// <summary>
        /// Pull-to-refresh reuses the same fetch, and the controller's OnFinish handler calls
        /// RefreshComplete.
        /// </summary>
        protected override async Task RefreshRequest()
        {
            await GetListPromotionCodes();
        }

        /// <summary>
        /// Clears the shown code and tells the caller to stop using a promotion, with the removal
        /// text as the alert.
        /// </summary>
        private void Cancel()
        {
            PromotionCode = "";
            CallbackAction?.Invoke(new PromotionCallbackParam {Type = PromotionActionType.UnUse, AlertMsg = Strings.RemovePromotion});
        }

        /// <summary>
        /// An empty code shows a short toast and sends nothing; otherwise only the typed code is
        /// sent with the checking alert, without sale amounts or format.
        /// </summary>
        private async void Confirm()
        {
            if (string.IsNullOrEmpty(PromotionCode))
            {
                Toast.Show(Strings.DiscountRequireCode, ToastDuration.Short);
                return;
            }

            CallbackAction?.Invoke(new PromotionCallbackParam {Type = PromotionActionType.Use, AlertMsg = Strings.CheckingPromotion, Code = PromotionCode});
        }

        /// <summary>
        /// Opens the detail page for the tapped item; each of its two actions sets PromotionCode to
        /// that item's code, invokes the callback, then goes back one page.
        /// </summary>
        public override void ItemTappedExecute(PromotionItemViewModel t)
        {
            PageMap.Next(new Shared.Business.Components.Promotion.PromotionDetail
                         (
                             new PromotionDetailParam(t)
                             {
                                 Cancel = () =>
                                          {
                                              PromotionCode = t.Code;
                                              CallbackAction?.Invoke(new PromotionCallbackParam {Type = PromotionActionType.UnUse, AlertMsg = Strings.CheckingPromotion});
                                              PageMap.Back();
                                          },
                                 Confirm = () =>
                                           {
                                               PromotionCode = t.Code;
                                               // The item's Money fills both MoneySale and
                                               // PercentSale, sent together with its PromoteType as
                                               // the format.
                                               CallbackAction?.Invoke(new PromotionCallbackParam
                                               {
                                                   Type = PromotionActionType.Use, AlertMsg = Strings.CheckingPromotion, Code = t.Code,
                                                   PromoteFormat = t.PromoteType,
                                                   PercentSale = t.Money,
                                                   MoneySale = t.Money
                                               });
                                               PageMap.Back();
                                           }
                             }
                         ));
        }

        /// <summary>
        /// Builds the sale-off request from the logged-in user's phone and password and the active
        /// booking's source, destination and distance, then moves the list into the error,
        /// no-result or data state.
        /// </summary>
        private async Task GetListPromotionCodes()
        {
            if (!IsNetConnected())
            {
                SetNotNetwork();
            }

            // CompanyId falls back in order: the first company in the parameters, then the booked
            // company, then 0; with no parameter companies and a booked company keyed 5, the
            // request carries 5.
            var request = new GetSaleOffCodeV5Request
            {
                PhoneNumber = SessionStore.User.Phone,
                Password = SessionStore.User.Password,
                CoordinateLat = SessionStore.ActiveBooked.SrcAddress.Lat,
                CoordinateLong = SessionStore.ActiveBooked.SrcAddress.Lng,
                ToCoordinateLat = SessionStore.ActiveBooked.DstAddress.Lat,
                ToCoordinateLong = SessionStore.ActiveBooked.DstAddress.Lng,
                Distance = SessionStore.ActiveBooked.DistanceAb,
                CompanyId = _params?.Companies?.FirstOrDefault()?.CompanyKey ?? SessionStore.ActiveBooked.Company?.CompanyKey ?? 0,
            };

            // Errors show the same empty-promotion text as an empty list; on success each code is
            // turned into an item view model by ConvertToVm.
            await new GetSaleOffCodeV5Controller().OnSubscribe(request)
                                                  .OnError((i, response) =>
                                                           {
                                                               SetError(Strings.SalesPromotionEmpty);
                                                           })
                                                  .OnFinish(RefreshComplete)
                                                  .OnComplete(response =>
                                                              {
                                                                  // An empty PromotionList is shown as a no-result
                                                                  // state, not as an error.
                                                                  if (response.PromotionList.Empty())
                                                                  {
                                                                      SetNoResult(Strings.SalesPromotionEmpty);
                                                                      return;
                                                                  }

                                                                  SetDataSuccess(response.PromotionList.Select(ConvertToVm));
                                                              })
                                                  .ConfigureAwait(true);
        }

        private PromotionItemViewModel ConvertToVm(PromotionCodeV5 model)
        {
            // SelectPromotion is passed as the item's selection callback, so choosing an item in
            // the list goes through the account check below.
            var vm = new PromotionItemViewModel(model, SelectPromotion);

            // With no brands, the label is the name of the session company with the lowest
            // CompanyKey, or the all-brands text when there is no company or its name is empty;
            // companies keyed 3 and 1 give company 1's name.
            if (vm.BrandList.Empty())
            {
                var company = SessionStore.Current.Companies?.OrderBy(company1 => company1.CompanyKey).FirstOrDefault();
                vm.BrandName = !string.IsNullOrEmpty(company?.Name) ? company?.Name : Strings.AllBrand;
            }
            else if (vm.BrandList.Count == 1)
            {
                // A single brand is moved into BrandName and BrandList is set to null.
                vm.BrandName = vm.BrandList[0];
                vm.BrandList = null;
            }
            else if (vm.BrandList.Count > 1)
            {
                // Several brands give an empty BrandName while BrandList keeps all of them.
                vm.BrandName = string.Empty;
            }

            return vm;
        }

        private void SelectPromotion(PromotionItemViewModel value)
        {
            // Gratitude promotions need enough account information; when UiUtils reports it
            // insufficient, a dialog is shown and nothing is sent to the caller.
            if (value.IsGratitudePromotion
             && !UiUtils.IsAccountInfoSufficient(SessionStore.User))
            {
                PairDialog.Get()
                          .SetMessage(Strings.MoreInfomationRequiredToUseThisPromotion)
                          .SetAcceptAction(popup =>
                                           {
                                               // Accepting opens the account edit page with name,
                                               // date of birth and email shown and required, gender
                                               // shown, and reference off.
                                               var accountConfig = new AccountConfig
                                               {
                                                   IsEmail = true,
                                                   IsGender = true,
                                                   IsName = true,
                                                   IsDob = true,
                                                   IsRequiredName = true,
                                                   IsRequiredDob = true,
                                                   IsRequiredEmail = true,
                                                   IsReference = false
                                               };
                                               PageMap.NavigationNextPage.ShowAccountEditPage(accountConfig);
                                           }).ShowAsync();
                // The selection is not resumed after editing; the user has to pick the item again.
                return;
            }

            SelectPromotionSucceed(value);
        }

        private void SelectPromotionSucceed(PromotionItemViewModel value)
        {
            PromotionCode = value.Code;
            // An empty item code sends UnUse and any other code sends Use, each with the item's
            // amounts and format.
            CallbackAction?.Invoke(new PromotionCallbackParam
            {
                Type = string.IsNullOrEmpty(value.Code) ? PromotionActionType.UnUse : PromotionActionType.Use,
                AlertMsg = Strings.CheckingPromotion,
                Code = value.Code,
                MoneySale = value.Money,
                PercentSale = value.Money,
                PromoteFormat = value.PromoteType
            });
        }

        private void CheckPriceAndSaleOffCodeV5()
        {
        }
    }
}
