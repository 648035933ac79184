/*
 * Show wraps the companies in this view model and opens them as a popup list. Tapping a company
 * dismisses the list, then dials that company's phone; the close command only dismisses. Both
 * paths then run the optional showPopup callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Business.Storage.Bo;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The companies that have a phone; a tap calls the company. The caller's showPopup runs when
    /// the list closes, to bring back what the caller showed before.
    /// </summary>
    public class CallCompanyPopupViewModel : ListViewViewModel<Company>
    {
        private readonly Action _showPopup;

        public CallCompanyPopupViewModel(IEnumerable<Company> companies, Action showPopup)
        {
            _showPopup = showPopup;
            // A null list gives an empty one, and null entries and blank phones are dropped: three
            // companies, one with a whitespace phone, list two.
            DataSet = new ObservableCollection<Company>((companies ?? Enumerable.Empty<Company>())
                .Where(company => !string.IsNullOrWhiteSpace(company?.Phone)));
            CloseCommand = new DelegateCommand(Close, 500);
        }

        public DelegateCommand CloseCommand { get; }

        public static async void Show(List<Company> companies, Action showPopup = null)
        {
            await LfPopupPage.Show(new CallCompanyPopup(new CallCompanyPopupViewModel(companies, showPopup)));
        }

        public override async void ItemTappedExecute(Company company)
        {
            await LfPopupPage.DismissAsync();
            Utils.CallPhone(company.Phone);
            // This runs after the list is dismissed, so whatever the callback shows does not sit
            // under the closing list.
            _showPopup?.Invoke();
        }

        private async void Close()
        {
            await LfPopupPage.DismissAsync();
            _showPopup?.Invoke();
        }
    }
}
