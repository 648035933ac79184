/*
 * Pages through a member card's transaction history and shows the card's main and promotional
 * balances. UpdateParam stores the card and list view and sets the balance texts; the history
 * request reads its serial from that stored card, so a null card sends a null serial. OnCreateView
 * loads page one, LoadMoreItemsRequest advances the shared page counter, and RefreshRequest resets
 * it, reloads and then re-fetches balances. Each server model becomes a
 * HistoryPaymentCardViewModel that formats amounts, dates and a status label, color and icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Controller.Card;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Strings = Shared.Business.Resources.Strings;
using Colors = Shared.Business.Resources.Colors;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;

namespace Shared.Business.Components.MemberCard
{
    public class PaymentHistoryPageViewModel : WaitListViewViewModel<HistoryPaymentCardViewModel>
    {
        /// <summary>
        /// One-based page counter shared by refresh, load-more and the request builder; the error
        /// handler may step it back after a failed later page.
        /// </summary>
        int page = 1;
        int pageSize = 10;

        private string _currentMoney;
        public string CurrentMoney
        {
            get => _currentMoney;
            set => SetProperty(ref _currentMoney, value);
        }

        private string _promotionalMoney;
        public string PromotionalMoney
        {
            get => _promotionalMoney;
            set => SetProperty(ref _promotionalMoney, value);
        }
        public SfListView SfListView { get; set; }

        private MemberCardV4Model _cardDetail;

        public void UpdateParam(SfListView sfListView, MemberCardV4Model cardDetail)
        {
            _cardDetail = cardDetail;
            SfListView = sfListView;

            // Unlike UpdateCurrentMoney, a zero bonus here leaves PromotionalMoney at its previous
            // value instead of clearing it.
            this.CurrentMoney = Strings.MainAccount2 + Utils.FormatVndMoney(cardDetail.CurrentMoney);
            if (cardDetail.BonusMoney > 0)
            {
                this.PromotionalMoney = Strings.PromotionAccount2 + Utils.FormatVndMoney(cardDetail.BonusMoney);
            }
        }

        /// <summary>
        /// Declared async void, so the caller cannot await the first load or observe its
        /// exceptions.
        /// </summary>
        public override async void OnCreateView()
        {
            await GetCardHistoryList();
        }

        protected override async Task RefreshRequest()
        {
            // Resetting the page before fetching makes the response take the PageNumber == 1
            // branch, so the list is replaced rather than appended to.
            page = 1;
            DataSet = null;
            await GetCardHistoryList();
            // Runs only after the history fetch finishes; the empty error callback means a failed
            // balance lookup silently keeps the old texts.
            UpdateCurrentMoney();
        }

        private void UpdateCurrentMoney()
        {
            MemberCardUtils.GetMemberCardNoValidate((response) =>
            {
                if (response.Status != CardPaymentStatus.Success)
                {
                    return;
                }

                var card = response.CardDetail;
                if (card == null)
                {
                    return;
                }

                this.CurrentMoney = Strings.MainAccount2 + Utils.FormatVndMoney(card.CurrentMoney);
                // With a bonus of 0 this becomes an empty string, hiding any promotional text
                // shown earlier.
                this.PromotionalMoney = card.BonusMoney > 0 ? Strings.PromotionAccount2 + Utils.FormatVndMoney(card.BonusMoney) : string.Empty;
            }, (code, response) => { }, false);
        }

        protected override async Task LoadMoreItemsRequest(object obj)
        {
            // The counter moves before the fetch; if the fetch fails, OnError steps it back only
            // while it still equals the requested page, so a refresh that reset it to 1 meanwhile
            // is not undone.
            page++;
            await GetCardHistoryList();
        }

        private async Task GetCardHistoryList()
        {
            // Credentials and phone come from the session user; CompanyId uses the first company's
            // key, or the type default when there are no companies.
            var request = new GetCardHistoryRequest
            {
                UserName = SessionStore.User.Name,
                Password = SessionStore.User.Password,
                Mobile = SessionStore.User.Phone,
                CompanyId = SessionStore.Current.Companies?.FirstOrDefault()?.CompanyKey ?? default,
                PageNumber = page,
                PageSize = pageSize,
                Serial = _cardDetail?.Serial,
            };
            // The IsNoResult predicate counts a null Data, null Models or an empty model list as
            // no result; OnFinish hands completion to LoadMoreAndRefreshComplete.
            await new GetCardHistoryController()
                .OnSubscribe(request)
                .OnError((i, response) =>
                {
                    // Errors on later pages do not replace an entry list already on screen with an
                    // error state; the page counter steps back so the same block is asked for again.
                    if (request.PageNumber == 1)
                        SetError(response?.Message);
                    else if (page == request.PageNumber)
                        page--;
                })
                .IsNoResult(response => response.Data?.Models?.Any() != true)
                .OnNoResult(response =>
                {
                    // An empty later page sets no state, so entries already loaded stay visible.
                    if (request.PageNumber == 1)
                        SetNoResult(response.Message);
                })
                .OnFinish(LoadMoreAndRefreshComplete)
                .OnComplete(response =>
                {
                    var list = response.Models.Select(model => new HistoryPaymentCardViewModel(model))
                        .ToObservableCollection();
                    // Page one replaces the whole data set; later pages are appended through
                    // LoadMoreSuccess.
                    if (request.PageNumber == 1)
                    {
                        SetDataSuccess(list);
                    }
                    else
                    {
                        LoadMoreSuccess(list);
                    }
                });
        }
    }

    public partial class HistoryPaymentCardViewModel : ViewViewModel<HistoryPaymentCardV4>
    {
        public string DriverName { get; set; }
        public string VehiclePlateAndCode { get; set; }
        public string TotalMoney { get; set; }
        public string MoneyTransaction { get; set; }
        public string PaymentTime { get; set; }
        public string PaymentTimeGroup { get; set; }
        public string Note { get; set; }
        public TransactionTypeApp Status { get; set; }
        public string StrStatus { get; set; }
        public string IconStatus { get; set; }
        public string PromotionMoney { get; set; }
        public string PromotionAccountBalance { get; set; }
        private bool _isPromotionVisible;
        public bool IsPromotionVisible
        {
            get => _isPromotionVisible;
            set => SetProperty(ref _isPromotionVisible, value);
        }

        /// <summary>
        /// Labels used only when the server sends no StatusDisplay for an entry.
        /// </summary>
        private static readonly Dictionary<TransactionTypeApp, string> DictionaryStatus = new Dictionary<TransactionTypeApp, string>
        {
            {TransactionTypeApp.Minus, Strings.PaymentHistoryPayment},
            {TransactionTypeApp.Plus, Strings.PaymentHistoryRechargeWallet},
            {TransactionTypeApp.Exchange, Strings.PaymentHistoryExchangePoint},
            {TransactionTypeApp.Gift, Strings.GiftMoney},
            {TransactionTypeApp.ReceiveGiftMoney, Strings.ReceiveGiftMoney},
            {TransactionTypeApp.Cancel, Strings.Canceled},
            {TransactionTypeApp.TopUpPromotion, Strings.TopUpPromotion},
        };

        public HistoryPaymentCardViewModel(HistoryPaymentCardV4 model)
        {
            this.Model = model;
            this.TotalMoney = $"{Strings.MainAccount2} {Utils.FormatVndMoney(model.NewMoney)}";
            this.MoneyTransaction = Utils.FormatVndMoney(model.Money);
            this.PromotionAccountBalance = string.Format(Strings.PromotionalAccountBalance, Utils.FormatVndMoney(model.PromotionAccount));
            this.PromotionMoney = Utils.FormatVndMoney(model.Discount);
            // PaymentTime carries day and hour, while PaymentTimeGroup is the day-only form of the
            // same timestamp.
            this.PaymentTime = Utils.ConvertLongToDayHour(model.CreatedDate);
            this.PaymentTimeGroup = Utils.ConvertLongToDay(model.CreatedDate);
            this.Note = model.Note;
            this.DriverName = model.DriverName;
            this.VehiclePlateAndCode = model.VehiclePlate;
            // For example, plate "51A-12345" with code "X1" gives "51A-12345 - X1"; a null or
            // empty code leaves the plate alone.
            if (!string.IsNullOrEmpty(model.PrivateCode))
                this.VehiclePlateAndCode = $"{this.VehiclePlateAndCode} - {model.PrivateCode}";
            this.Status = model.Status;
            var statusDisplay = model.StatusDisplay;
            if (statusDisplay != null)
            {
                StrStatus = statusDisplay.Text;
                // Any exception from parsing the server's color string falls back to
                // Colors.Primary, so a bad value never stops the entry from being built.
                try
                {
                    ColorStatus = Xamarin.Forms.Color.FromHex(statusDisplay.BackgroundColor);
                }
                catch
                {
                    ColorStatus = Colors.Primary;
                }
                IconStatus = statusDisplay.Icon;
            }
            else
            {
                this.StrStatus = DictionaryStatus.TryGet(model.Status);
                // Only Minus entries get Colors.Second and the first glyph; every other type gets
                // Colors.Primary and the other glyph.
                this.ColorStatus = model.Status == TransactionTypeApp.Minus ? Colors.Second : Colors.Primary;
                this.IconStatus = model.Status == TransactionTypeApp.Minus ? "\uF056" : "\uF055";
            }

            // The promotion row is hidden only when both values are zero; for example, a zero
            // promotional balance with a discount of 5000 still shows it.
            if (model.PromotionAccount == 0 && model.Discount == 0)
            {
                this.IsPromotionVisible = false;
                return;
            }

            this.IsPromotionVisible = true;
        }
    }
}
