/*
 * Backs the member card screen: the QR code, owner name, serial, expiry, spending limit, a balance
 * that can be hidden, and a list of menu actions. The constructor reads the member-card config,
 * starts with the money hidden and picks a PIN strategy (show, change or none), which supplies the
 * last menu entry. LoadSucceed takes a card detail response and stores it in V4Response, which
 * Model reads. It then fills the labels and rebuilds DataSet. Revealing the balance fetches the
 * card again. Leaving the view hides the balance, and coming back after a PIN change reloads the
 * card.
 */
using Shared.Core.MVVM;
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.MemberCard.AssociateCard;
using Shared.Business.Components.MemberCard.Payment;
using Shared.Business.Components.MemberCard.PinCode;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Controller.Card;
using Shared.Connect.ApiCore;
using Shared.Core.Extender;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Shared.Core.Dialog;
using Shared.Connect.Controller.Account.Model;
using Syncfusion.DataSource.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    public class MemberCardViewModel : ListViewViewModel<MemberCardNavigationItem>
    {
        private string _qrCodeUrl;
        private string _cardStatus;
        private LabelViewModel _cardExpireDate;
        private IconTextViewModel _cardTotalMoney;
        private string _cardBonusMoney;
        private string _userName;
        private string _serial;
        private LabelViewModel<string, int> _cardLimit;

        /// <summary>
        /// The order matters here. Config must be set before InitPinMenu reads it, and
        /// CardTotalMoney must exist before TurnOffMoney writes to it.
        /// </summary>
        public MemberCardViewModel()
        {
            Config = ConfigParam.GetMemberCardAndBonusPointConfig();

            ZoomQrCodeCommand = new DelegateCommand(ZoomQrCodeExecute);
            CardExpireDate = new LabelViewModel
            {
                IsVisible = false,
            };
            CardLimit = new LabelViewModel<string, int>();
            CardTotalMoney = new IconTextViewModel(OnShowMoney);
            TurnOffMoney();

            // The QR code stays empty until LoadSucceed supplies a summary or a built URL.
            QrCodeUrl = string.Empty;
             
            InitPinMenu();
        }

        public string QrCodeUrl
        {
            get => _qrCodeUrl;
            set => SetProperty(ref _qrCodeUrl, value);
        }

        public string CardStatus
        {
            get => _cardStatus;
            set => SetProperty(ref _cardStatus, value);
        }

        public LabelViewModel CardExpireDate
        {
            get => _cardExpireDate;
            set => SetProperty(ref _cardExpireDate, value);
        }

        public IconTextViewModel CardTotalMoney
        {
            get => _cardTotalMoney;
            set => SetProperty(ref _cardTotalMoney, value);
        }

        public string CardBonusMoney
        {
            get => _cardBonusMoney;
            set => SetProperty(ref _cardBonusMoney, value);
        }

        public string UserName
        {
            get => _userName;
            set => SetProperty(ref _userName, value);
        }

        public string Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        public LabelViewModel<string, int> CardLimit
        {
            get => _cardLimit;
            set => SetProperty(ref _cardLimit, value);
        }
        /// <summary>
        /// Before any load, or when CardDetail is null, each read returns a new empty model. Writes
        /// through Model, such as the PIN callbacks, are kept only while V4Response holds a
        /// CardDetail.
        /// </summary>
        protected Connect.Controller.Card.MemberCardV4Model Model => V4Response?.CardDetail ?? new Connect.Controller.Card.MemberCardV4Model();

        /// <summary>
        /// Chosen once in the constructor. Its NavigationName and Tapped form the last menu entry,
        /// and its IsChangedPin flag drives the reload in OnAppearView.
        /// </summary>
        protected MemberCardNoPin MemberCardPin;

        public DelegateCommand ZoomQrCodeCommand { get; set; }

        protected readonly MemberCardAndBonusPointConfig Config;
        protected CustGetCardDetailV4Response V4Response;

        /// <summary>
        /// IsPin takes precedence over IsChangePin, so with both true the show-PIN strategy is
        /// used. With neither set, the no-PIN base class is used.
        /// </summary>
        private void InitPinMenu()
        {
            if (Config.IsPin)
            {
                MemberCardPin = new MemberCardShowPin(this);
                return;
            }

            if (Config.IsChangePin)
            {
                MemberCardPin = new MemberCardChangePin(this);
                return;
            }

            MemberCardPin = new MemberCardNoPin(this);
        }

        public virtual void LoadSucceed(Connect.Controller.Card.CustGetCardDetailV4Response response)
        {
            V4Response = response;
            var cardDetail = Model;
            // A non-blank SummaryInfo is used directly. Otherwise the URL is built from
            // ConfigSystem.CardQrcodeUrl with the admin value, the card serial and the constant 4.
            QrCodeUrl = !string.IsNullOrWhiteSpace(cardDetail.SummaryInfo)
                ? cardDetail.SummaryInfo
                : string.Format(ConfigSystem.CardQrcodeUrl, SessionStore.Net.Admin, cardDetail.Serial,
                    4);
            CardStatus = response.Message;
            // The expiry appears as MM/yy only for limited cards with a positive ExpireDate. There
            // is no else branch, so a later load that fails this test leaves the previous
            // visibility and text in place.
            if (!cardDetail.IsUnlimited && cardDetail.ExpireDate > 0)
            {
                CardExpireDate.IsVisible = true;
                CardExpireDate.Text = Utils.ConvertLongToDay(cardDetail.ExpireDate, "MM/yy");
            }

            // A positive limit is shown formatted while the raw value is kept in CardLimit.Model.
            // A zero or negative limit hides the label.
            if (cardDetail.LimitMoney > 0)
            {
                CardLimit.IsVisible = true;
                CardLimit.Model = cardDetail.LimitMoney;
                CardLimit.Text = Utils.FormatVndMoney(cardDetail.LimitMoney);
            }
            else
            {
                CardLimit.IsVisible = false;
            }

            Serial = cardDetail.Serial;
            // Falls back to the session user's full name when the card has no owner name.
            UserName = string.IsNullOrEmpty(cardDetail.CardOwnerName)
                ? UiUtils.GetFullName(SessionStore.User)
                : cardDetail.CardOwnerName;
            // The menu is rebuilt on each load because the gift entry depends on
            // Model.IsGiftMoney.
            InitNavigation();
        }
        
        /// <summary>
        /// Five entries are built and only the enabled ones are kept. Example: with IsScanQr and
        /// IsGiftMoney both false, the list is top-up, history and the PIN entry.
        /// </summary>
        private void InitNavigation()
        {
            var list = new List<MemberCardNavigationItem>
            {
                new MemberCardNavigationItem
                {
                    Enable = Config.IsScanQr,
                    DrawerIcon = "\uF029",
                    DrawerName = Strings.CardScanQrCode,
                    ItemClick = ScanQrCodeTapped
                },
                new MemberCardNavigationItem
                {
                    Enable = true,
                    DrawerIcon = "\uF651",
                    DrawerName = Strings.TopUpToCard,
                    ItemClick = OnTopupToCard
                },
                new MemberCardNavigationItem
                {
                    Enable = Model.IsGiftMoney,
                    DrawerIcon = "\uF81D",
                    DrawerName = Strings.GiftMoney,
                    ItemClick = ToTransferMoneyPage
                },
                new MemberCardNavigationItem
                {
                    Enable = true,
                    DrawerIcon = "\uF1DA",
                    DrawerName = Strings.MemberCardHistory,
                    ItemClick = OnPaymentHistory
                },
                new MemberCardNavigationItem
                {
                    Enable = true,
                    DrawerIcon = "\uF30D",
                    DrawerName = MemberCardPin.NavigationName,
                    ItemClick = MemberCardPin.Tapped
                }
            };

            // Assigning DataSet replaces the whole list rather than editing it in place.
            DataSet = list.Where(item => item.Enable).ToObservableCollection();
        }

        public override void OnCreateView()
        {
        }

        /// <summary>
        /// Reloads with the status check only after a PIN page callback has set IsChangedPin. The
        /// flag is not cleared here, so every later appearance reloads again until the PIN entry is
        /// tapped.
        /// </summary>
        public override async void OnAppearView()
        {
            if (MemberCardPin.IsChangedPin)
            {
                MemberCardUtils.GetMemberCard(LoadSucceed, null, true);
            }
        }

        /// <summary>
        /// Hides the balance whenever the view disappears, so it must be revealed again on return.
        /// </summary>
        public override void OnDisappearView()
        {
            TurnOffMoney();
        }

        private void OnPaymentHistory()
        {
            PageMap.Next(new PaymentHistoryPage(Model));
        }

        /// <summary>
        /// Reads the config fresh instead of using the Config field. IsRechargeByWeb opens the
        /// wallet URL, formatted with the admin value, in a web view; otherwise the native recharge
        /// page opens.
        /// </summary>
        private void OnTopupToCard()
        {
           var config = ConfigParam.GetMemberCardAndBonusPointConfig();
            if (config.IsRechargeByWeb)
            {
                PageMap.Next(new WebViewPage(new WebViewPageParams()
                {
                    Header = Strings.TopUpToCard,
                    WebUrl = ConfigSystem.WalletInfoUrl.Formats(SessionStore.Net.Admin),
                }));
            }
            else
            {
                PageMap.Next(new WalletRechargePage());
            }
        }

        private void ScanQrCodeTapped()
        {
            PageMap.Next(new QrScannerPage());
        }

        private void ToTransferMoneyPage()
        {
            PageMap.Next(new GiftMoneyPage(Model));
        }

        /// <summary>
        /// Works as a toggle keyed on CardTotalMoney.IsVisible. Hiding needs no network call, while
        /// showing fetches the card first.
        /// </summary>
        private void OnShowMoney()
        {
            if (CardTotalMoney.IsVisible)
            {
                TurnOffMoney();
            }
            else
            {
                // No error handler is passed, so a failed fetch shows the generic dialog and the
                // balance stays hidden.
                MemberCardUtils.GetMemberCardNoValidate(response =>
                    {
                        // A missing response.CardDetail falls back to an empty model here, while the
                        // lines below guard it with ?.
                        var detail = response.CardDetail ?? new Connect.Controller.Card.MemberCardV4Model();
                        MemberCardUtils.CheckMemberCardWhenNotExist(new RegisterCardModel()
                        {
                            Birthday = detail.Birthday,
                            Email = detail.Email,
                            Gender = detail.Gender,
                            CustomerName = detail.PartnerName,
                            PhoneNumber = detail.Mobile
                        }, response.Status, b =>
                        {
                            // b is true only for a valid status, and the fresh response is then
                            // loaded and its amounts shown, with 0 for a missing detail. On a
                            // problem status the callback runs only when the user dismisses the
                            // dialog. The amounts shown are then those of the previously loaded
                            // Model, or 0 if nothing was loaded.
                            if (b)
                            {
                                LoadSucceed(response);
                                TurnOnMoney(response.CardDetail?.CurrentMoney ?? 0, response.CardDetail?.BonusMoney ?? 0);
                            }
                            else
                            {
                                TurnOnMoney(Model.CurrentMoney, Model.BonusMoney);
                            }
                        });
                    });
            }
        }
        /// <summary>
        /// Masks both amounts with Strings.Password and sets IsVisible to false, which is the state
        /// OnShowMoney reads.
        /// </summary>
        private void TurnOffMoney()
        {
            CardTotalMoney.IconText = "\uF070";
            CardTotalMoney.Text = Strings.Password;
            CardBonusMoney = Strings.Password;
            CardTotalMoney.IsVisible = false;
        }

        /// <summary>
        /// Both amounts are formatted as VND before display.
        /// </summary>
        private void TurnOnMoney(int currentMoney, int bonusMoney)
        {
            CardTotalMoney.Text = Utils.FormatVndMoney(currentMoney);
            CardTotalMoney.IconText = "\uF06E";
            CardTotalMoney.IsVisible = true;
            CardBonusMoney = Utils.FormatVndMoney(bonusMoney);
        }

        /// <summary>
        /// Before the first load this shows the empty QrCodeUrl.
        /// </summary>
        private void ZoomQrCodeExecute()
        {
            LfPopupPage.ShowAsync(new ZXingZoomQrPopup(QrCodeUrl));
        }

        /// <summary>
        /// A null item or an item without ItemClick is ignored.
        /// </summary>
        public override void ItemTappedExecute(MemberCardNavigationItem t)
        {
            t?.ItemClick?.Invoke();
        }

        /// <summary>
        /// The base PIN strategy has no PIN menu: CreatePinMenu returns a hidden label and Tapped
        /// does nothing. The subclasses override the name, the menu label and the tap.
        /// </summary>
        protected class MemberCardNoPin
        {
            /// <summary>
            /// Back-reference used to read Serial and Model when opening a PIN page.
            /// </summary>
            protected readonly MemberCardViewModel ViewModel;

            public MemberCardNoPin(MemberCardViewModel viewModel)
            {
                ViewModel = viewModel;
            }

            public virtual LabelViewModel CreatePinMenu()
            {
                var model = new LabelViewModel();
                model.IsVisible = false;

                return model;
            }

            /// <summary>
            /// Set to true by a PIN page callback after a change, and read by OnAppearView to
            /// decide whether to reload.
            /// </summary>
            public bool IsChangedPin { get; set; }

            public virtual string NavigationName { get; }

            public virtual void Tapped()
            {
                return;
            }
        }

        /// <summary>
        /// Strategy used when the config allows changing the PIN but not showing it.
        /// </summary>
        private class MemberCardChangePin : MemberCardNoPin
        {
            public MemberCardChangePin(MemberCardViewModel viewModel) : base(viewModel)
            {
            }

            public override LabelViewModel CreatePinMenu()
            {
                return new LabelViewModel(Tapped)
                {
                    Text = NavigationName,
                };
            }

            /// <summary>
            /// Clears the flag before navigating. The callback sets it again and stores the new PIN
            /// in Model, so the next appearance reloads the card.
            /// </summary>
            public override void Tapped()
            {
                IsChangedPin = false;
                PageMap.Next(new ChangePinPageV3(new ChangePinParam()
                {
                    Serial = ViewModel.Serial,
                    CurrentPin = ViewModel.Model.PaymentPin,
                    Callback = s =>
                    {
                        IsChangedPin = true;
                        ViewModel.Model.PaymentPin = s;
                    }
                }));
            }

            public override string NavigationName => Strings.ChangePinTitle;
        }

        /// <summary>
        /// Strategy used when IsPin is set. It opens a page that shows the current PIN and can
        /// report a changed one.
        /// </summary>
        private class MemberCardShowPin : MemberCardNoPin
        {
            public MemberCardShowPin(MemberCardViewModel viewModel) : base(viewModel)
            {
            }

            public override string NavigationName => Strings.PaymentPinInfo;

            public override LabelViewModel CreatePinMenu()
            {
                return new LabelViewModel(Tapped)
                {
                    Text = NavigationName,
                };
            }

            /// <summary>
            /// Follows the same flag protocol as MemberCardChangePin: clear on tap, and set plus
            /// store the PIN when the page reports a change.
            /// </summary>
            public override void Tapped()
            {
                IsChangedPin = false;

                PageMap.Next(new ShowPinPage(new ShowPinParam()
                {
                    Serial = ViewModel.Serial,
                    PinCode = ViewModel.Model.PaymentPin,
                    ChangePinCallback = s =>
                    {
                        IsChangedPin = true;
                        ViewModel.Model.PaymentPin = s;
                    }
                }));
            }
        }
    }
}
