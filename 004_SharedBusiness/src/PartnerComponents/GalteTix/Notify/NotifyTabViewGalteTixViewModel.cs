/*
 * Keeps one of three sub-tab headers selected and fills one shared list with that sub-tab's rows.
 * Choosing a header marks only that header as selected, puts the list back in its waiting state
 * and starts a load. The load picks one of three sources by the selected header and maps its
 * answer into PromotionNewViewModel rows. Show drops an answer when the selection has moved on, so
 * a slow answer never replaces a newer sub-tab's list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Components.Notification;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Controller;
using Shared.Connect.Controller.Card;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.GalteTix.Notify
{
    /// <summary>
    /// The notifications tab of the GalteTix home: three sub-tabs (notifications, promotions,
    /// balance), one selected at a time, over the list of the selected one: the server's news (as
    /// the news page lists them), the promotions the customer can use (GetSaleOffCodeV5) and the
    /// card's transactions (GetCardHistory).
    /// </summary>
    public class NotifyTabViewGalteTixViewModel : WaitListViewViewModel<NotifyTabItemViewModel>, ITabItem
    {
        private bool _isVisibleHeaderTab;
        /// <summary>
        /// The sub-tab whose rows the list should show; Show compares each answer's tab against it.
        /// </summary>
        private NotifyTabHeaderViewModel _selectedTab;

        public NotifyTabViewGalteTixViewModel()
        {
            NotifyTab = new NotifyTabHeaderViewModel(Strings.CustomerNewsEmpty);
            PromoteTab = new NotifyTabHeaderViewModel(Strings.NewsPromotionEmpty);
            // The balance sub-tab shows the same empty text as the notifications sub-tab.
            BalanceTab = new NotifyTabHeaderViewModel(Strings.CustomerNewsEmpty);
            // Commands are wired only after all three headers exist, because SelectTab walks all
            // three.
            NotifyTab.CommandExecute = () => SelectTab(NotifyTab);
            PromoteTab.CommandExecute = () => SelectTab(PromoteTab);
            BalanceTab.CommandExecute = () => SelectTab(BalanceTab);
            // Starts with notifications selected, which also starts their first load.
            SelectTab(NotifyTab);
        }

        public NotifyTabHeaderViewModel NotifyTab { get; }

        public NotifyTabHeaderViewModel PromoteTab { get; }

        public NotifyTabHeaderViewModel BalanceTab { get; }

        /// <summary>The row layout of the list.</summary>
        public DataTemplate DataTemplate { get; } = new NotifyTabCenterDataTemplate();

        public bool IsVisibleHeaderTab
        {
            get => _isVisibleHeaderTab;
            set => SetProperty(ref _isVisibleHeaderTab, value);
        }

        private void SelectTab(NotifyTabHeaderViewModel tab)
        {
            // Set before the load starts, so an answer for any earlier choice no longer matches.
            _selectedTab = tab;
            WaitState = WaitViewState.Rerun;
            foreach (var header in new[] { NotifyTab, PromoteTab, BalanceTab })
            {
                // Exactly one header ends up selected, and each header's colours follow from this
                // flag.
                header.IsSelected = header == tab;
            }

            _ = LoadSelectedTab();
        }

        private async Task LoadSelectedTab()
        {
            // Captured once, so the rows stay tagged with the sub-tab that asked for them even if
            // the user switches before the answer comes.
            var tab = _selectedTab;
            if (tab == PromoteTab)
            {
                // An error passes the server's message, or null when there is no response, to
                // SetError; a missing PromotionList leads to the empty message.
                await new GetSaleOffCodeV5Controller()
                    .OnSubscribe(new GetSaleOffCodeV5Request { PhoneNumber = SessionStore.User.Phone, Password = SessionStore.User.Password, SortType = 1 })
                    .OnError((i, response) => SetError(response?.Message))
                    .OnComplete(response => Show(tab, response.PromotionList?.Select(promotion => new PromotionNewViewModel
                    {
                        ThumbStr = promotion.Image, Title = promotion.Name, DateTimeStr = Utils.ConvertLongToDay(promotion.TimeEnd)
                    })));
            }
            else if (tab == BalanceTab)
            {
                // Only the first page of the card's history is requested.
                await new GetCardHistoryController()
                    .OnSubscribe(new GetCardHistoryRequest { Mobile = SessionStore.User.Phone, Password = SessionStore.User.Password, PageNumber = 1 })
                    .OnError((i, response) => SetError(response?.Message))
                    .OnComplete(response => Show(tab, response.Models?.Select(history => new PromotionNewViewModel
                    {
                        Title = history.Note, DateTimeStr = Utils.ConvertLongToDayHour(history.CreatedDate)
                    })));
            }
            else
            {
                await NotifyPageViewModel.GetNews(news => Show(tab, news.Select(item => new PromotionNewViewModel { Title = item.Title })), SetError);
            }
        }

        /// <summary>The rows of the sub-tab, unless another sub-tab was chosen while they came.</summary>
        private void Show(NotifyTabHeaderViewModel tab, IEnumerable<PromotionNewViewModel> rows)
        {
            var items = rows?.Select(row => new NotifyTabItemViewModel { PromotionNewViewModel = row }).ToList();
            // Example: the user picks promotions, then balance; the promotions answer arrives with
            // tab PromoteTab while _selectedTab is BalanceTab, so it is dropped.
            if (tab != _selectedTab)
                return;
            // A null or empty answer shows the sub-tab's own empty message.
            if (items == null || items.Count == 0)
                SetNoResult(tab.EmptyMessage);
            else
                SetDataSuccess(items);
        }

        public override void OnCreateView()
        {
            _ = LoadSelectedTab();
        }

        protected override async Task RefreshRequest()
        {
            // RefreshComplete waits for the load, whether the load filled the list or set an
            // error.
            await LoadSelectedTab();
            RefreshComplete();
        }
    }

    /// <summary>A sub-tab header: white with the primary text while selected, primary with white text otherwise.</summary>
    public class NotifyTabHeaderViewModel : ViewViewModel
    {
        private Color _bgColor;
        private Color _textColor;

        public NotifyTabHeaderViewModel(string emptyMessage)
        {
            EmptyMessage = emptyMessage;
            // The header listens to its own IsSelected changes, so setting IsSelected from
            // SelectTab recolours it.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(IsSelected))
                    UpdateColors();
            };
            // Sets the starting colours, because no change event has fired yet.
            UpdateColors();
        }

        /// <summary>What the list says when the sub-tab has nothing.</summary>
        public string EmptyMessage { get; }

        public Color BgColor
        {
            get => _bgColor;
            set => SetProperty(ref _bgColor, value);
        }

        public Color TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }

        private void UpdateColors()
        {
            // The selected and unselected states swap the same two colours.
            BgColor = IsSelected ? Color.White : Colors.Primary;
            TextColor = IsSelected ? Colors.Primary : Color.White;
        }
    }

    /// <summary>A row of the list: its thumb, title and date.</summary>
    public class NotifyTabItemViewModel : BindableBase
    {
        public PromotionNewViewModel PromotionNewViewModel { get; set; }
    }

    /// <summary>
    /// The texts of one row; the notifications and balance sub-tabs leave ThumbStr unset.
    /// </summary>
    public class PromotionNewViewModel : BindableBase
    {
        public string ThumbStr { get; set; }
        public string Title { get; set; }
        public string DateTimeStr { get; set; }
    }
}
