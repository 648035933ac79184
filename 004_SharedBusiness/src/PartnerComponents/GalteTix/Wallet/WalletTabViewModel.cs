/*
 * Backs the wallet tab: it loads the main and promotion balances plus the member's payment cards,
 * and routes to the payment history or top-up screens. Each tab lifecycle hook calls GetData,
 * which closes open popups, requests balances and cards with the session phone and password, and
 * on success writes the balances and hands the response to a helper object. That helper, a
 * WalletTabCardList, turns the cards into PaymentCardViewModel rows and passes them to SetSuccess
 * from the list base class. Reload and update also ask the helper to recompute WebLink from the
 * wallet config.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Components.MemberCard;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Controller.Wallet;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Widget;
using Syncfusion.DataSource.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.GalteTix.Wallet
{
    public class WalletTabViewModel : WaitListViewViewModel<PaymentCardViewModel>, ITabItem, ITabReload,
        ITabUpdate, ITabAppear
    {
        #region ========PROPERTIES========

        private double _mainAccountBalance;
        private double _promotionAccountBalance;
        private string _promotionExpireTimeStr;
        /// <summary>
        /// This is always the WalletTabCardList created in the constructor; the base type's
        /// UpdateResponse does nothing, so the card list is filled only through this subclass.
        /// </summary>
        private WalletTabWebView _walletTabWebView;
        /// <summary>
        /// Set only by OnTabReload and OnTabUpdate, not when the tab appears.
        /// </summary>
        private string _webLink;

        public double MainAccountBalance
        {
            get => _mainAccountBalance;
            set => SetProperty(ref _mainAccountBalance, value);
        }

        public double PromotionAccountBalance
        {
            get => _promotionAccountBalance;
            set => SetProperty(ref _promotionAccountBalance, value);
        }

        public string PromotionExpireTimeStr
        {
            get => _promotionExpireTimeStr;
            set => SetProperty(ref _promotionExpireTimeStr, value);
        }

        public string WebLink
        {
            get => _webLink;
            set => SetProperty(ref _webLink, value);
        }

        #endregion ========PROPERTIES========

        #region ========COMMANDS========

        public DelegateCommand PaymentHistoryCommand { set; get; }
        public DelegateCommand TopupToCardCommand { set; get; }

        #endregion ========COMMANDS========

        #region ========INIT========

        public WalletTabViewModel()
        {
            this.PaymentHistoryCommand = new DelegateCommand(this.OnPaymentHistory, 500);
            this.TopupToCardCommand = new DelegateCommand(this.OnTopupToCard, 500);
            this._walletTabWebView = new WalletTabCardList(this);
        }

        #endregion ========INIT========

        #region ========COMMAND FUNCTIONS========

        //Show lịch sử thanh toán
        private void OnPaymentHistory()
        {
            PageMap.Next(new PaymentHistoryGalteTixPage());
        }

        /// <summary>
        /// Checks the member card first; top-up is blocked with a dialog only when the card status
        /// is NotAvailable, and otherwise the wallet config chooses a web page or the native
        /// recharge page.
        /// </summary>
        private async void OnTopupToCard()
        {
            var response =  await GetMemberCard();
            if (response.Status == CardPaymentStatus.NotAvailable)
            {
                UnitDialog.Get().SetMessage(Strings.CardNotAssociateWithAppNotify).ShowAsync();
            }
            else
            {
                if (ConfigParam.GetMemberCardAndBonusPointConfig().IsRechargeByWeb)
                {
                    // The web URL is built by formatting WalletInfoUrl with the session's Admin
                    // value.
                    PageMap.Next(new WebViewPage(new WebViewPageParams()
                    {
                        Header = Strings.TopUpToCard,
                        WebUrl = ConfigSystem.WalletInfoUrl.Formats(SessionStore.Net.Admin)
                    }));
                }
                else
                {
                    PageMap.Next(new WalletRechargePage());
                }
            }
        }

        private static async Task<MemberCardV2Response> GetMemberCard()
        {
            // Starts as a new empty response so the caller always gets an object; if the request
            // errors, the swallowed error leaves this default in place.
            var result = new MemberCardV2Response();
            var controller = new GetCardDetailV2Controller();
            var request = new MemberCardV2Request()
            {
                Mobile = SessionStore.User.Phone,
                Password = SessionStore.User.Password
            };
            await controller.OnSubscribe(request)
                .OnError((i, response) => { })
                .OnComplete(response => { result = response;});
            return result;
        }
        //Lấy balance với danh sách thẻ
        private async void GetData(bool isWaiting = false)
        {
            CardBalanceAndListRequest request = new CardBalanceAndListRequest()
            {
                Mobile = SessionStore.User.Phone,
                Password = SessionStore.User.Password
            };
            // Closes every open popup before the request starts.
            await LfPopupPage.DismissAll();
            await new CardBalanceAndListController()
                .IsWaiting(isWaiting)
                .OnSubscribe(request)
                .OnError((i, response) =>
                {
                    Toast.Show(response.Message, ToastDuration.Long);
                })
                .OnComplete(response =>
                {
                    MainAccountBalance = response.MainAccountBalance;
                    PromotionAccountBalance = response.PromotionAccountBalance;
                    _walletTabWebView.UpdateResponse(response);
                    // Only a positive day count is shown, so 30 becomes "30 " plus the localized
                    // day word; zero or less leaves the previous text unchanged.
                    if (response.PromotionExpireTime > 0)
                    {
                        PromotionExpireTimeStr = response.PromotionExpireTime + " " + Strings.Day;
                    }
                });
        }

        #endregion ========COMMAND FUNCTIONS========

        #region ========ITabReload========

        public void OnTabAppearView()
        {
            GetData(true);
        }

        public void OnTabDisappearView()
        {
        }

        /// <summary>
        /// Reload and update both refetch data with the waiting flag set and recompute the recharge
        /// link.
        /// </summary>
        public void OnTabReload()
        {
            GetData(true);
            _walletTabWebView.OnTabReload();
        }

        public void OnTabUpdate()
        {
            GetData(true);
            _walletTabWebView.OnTabReload();
        }

        #endregion ========ITabReload========

        #region ========INTERFACE CLASS========

        /// <summary>
        /// Holds a back reference to the owning view model so it can write WebLink and the card
        /// list into it.
        /// </summary>
        private class WalletTabWebView : ITabReload
        {
            protected WalletTabViewModel ViewModel;

            public WalletTabWebView(WalletTabViewModel viewModel)
            {
                ViewModel = viewModel;
            }

            public virtual void UpdateResponse(CardBalanceAndListResponse response)
            {
            }

            public void OnTabReload()
            {
                var walletConfig = ConfigParam.GetWalletConfig();
                // A non-blank LinkRecharge from config wins; otherwise RechargeInstructionsUrl is
                // formatted with the Admin value and 80 times the display density, giving 160 on a
                // density 2.0 screen.
                ViewModel.WebLink = string.IsNullOrWhiteSpace(walletConfig.LinkRecharge)
                    ? string.Format(ConfigSystem.RechargeInstructionsUrl, SessionStore.Net.Admin,
                        80.0 * DeviceDisplay.MainDisplayInfo.Density)
                    : walletConfig.LinkRecharge;
            }
        }

        private class WalletTabCardList : WalletTabWebView
        {
            public WalletTabCardList(WalletTabViewModel viewModel) : base(viewModel)
            {
            }

            public override void UpdateResponse(CardBalanceAndListResponse response)
            {
                // Each card model in the response becomes one masked-card row, and the resulting
                // collection is handed to SetSuccess of the list base class.
                var value = response.Models.Select(model => new PaymentCardViewModel(model)).ToObservableCollection();
                ViewModel.SetSuccess(value);
            }
        }

        #endregion ========INTERFACE CLASS========
    }
}
