using Shared.Business.Resources;
using Shared.Core.MVVM;

namespace Shared.Business.PartnerComponents.GalteTix.History
{
    /// <summary>
    /// The history tab of the GalteTix home. No trip history reaches this edition, so the tab shows
    /// the empty history.
    /// </summary>
    public class HistoryTabViewGalteTixViewModel : WaitViewViewModel, ITabItem
    {
        private bool _isVisibleHeader;

        public HistoryTabViewGalteTixViewModel()
        {
            ErrorAlert = Strings.HistoryNotBooking;
            WaitState = WaitViewState.NoResult;
        }

        public bool IsVisibleHeader
        {
            get => _isVisibleHeader;
            set => SetProperty(ref _isVisibleHeader, value);
        }
    }
}
