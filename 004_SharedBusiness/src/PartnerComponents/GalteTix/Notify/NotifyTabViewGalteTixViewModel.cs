using System.Threading.Tasks;
using Shared.Business.Resources;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.GalteTix.Notify
{
    /// <summary>
    /// The notifications tab of the GalteTix home: three sub-tabs (notifications, promotions,
    /// balance), one selected at a time, over the list of the selected one. No notification list
    /// reaches this edition, so each sub-tab shows its empty message.
    /// </summary>
    public class NotifyTabViewGalteTixViewModel : WaitListViewViewModel<NotifyTabItemViewModel>, ITabItem
    {
        private bool _isVisibleHeaderTab;
        private NotifyTabHeaderViewModel _selectedTab;

        public NotifyTabViewGalteTixViewModel()
        {
            NotifyTab = new NotifyTabHeaderViewModel(Strings.CustomerNewsEmpty);
            PromoteTab = new NotifyTabHeaderViewModel(Strings.NewsPromotionEmpty);
            BalanceTab = new NotifyTabHeaderViewModel(Strings.CustomerNewsEmpty);
            NotifyTab.CommandExecute = () => SelectTab(NotifyTab);
            PromoteTab.CommandExecute = () => SelectTab(PromoteTab);
            BalanceTab.CommandExecute = () => SelectTab(BalanceTab);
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
            _selectedTab = tab;
            foreach (var header in new[] { NotifyTab, PromoteTab, BalanceTab })
            {
                header.IsSelected = header == tab;
            }

            LoadSelectedTab();
        }

        private void LoadSelectedTab()
        {
            SetNoResult(_selectedTab.EmptyMessage);
        }

        protected override Task RefreshRequest()
        {
            LoadSelectedTab();
            RefreshComplete();
            return Task.CompletedTask;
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
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(IsSelected))
                    UpdateColors();
            };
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
            BgColor = IsSelected ? Color.White : Colors.Primary;
            TextColor = IsSelected ? Colors.Primary : Color.White;
        }
    }

    /// <summary>A row of the list: its thumb, title and date.</summary>
    public class NotifyTabItemViewModel : BindableBase
    {
        public PromotionNewViewModel PromotionNewViewModel { get; set; }
    }

    public class PromotionNewViewModel : BindableBase
    {
        public string ThumbStr { get; set; }
        public string Title { get; set; }
        public string DateTimeStr { get; set; }
    }
}
