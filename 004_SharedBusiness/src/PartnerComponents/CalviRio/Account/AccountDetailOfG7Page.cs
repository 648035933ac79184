using Shared.Business.Components.Account;
using Shared.Business.Components.Home.Main;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.CalviRio.Account
{
    /// <summary>
    /// The G7 edition's account tab: the user's details, with the way to edit them, and the
    /// edition's menu (NavigationManager.GetNavigationItemsOfG7), whose last entry signs out.
    /// </summary>
    public class AccountDetailOfG7Page : AccountDetailPage
    {
        public AccountDetailOfG7Page()
        {
            var menu = new ListView
            {
                ItemsSource = NavigationManager.GetNavigationItemsOfG7(Logout),
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, nameof(NavigationItem.DrawerName));
                    return cell;
                })
            };
            menu.ItemTapped += (sender, e) => ((NavigationItem)e.Item).ItemClick?.Invoke();
            var details = (StackLayout)Content;
            details.Children.Insert(details.Children.Count - 1, menu);
        }

        /// <summary>The signed-in customer is forgotten and the app opens again on sign-in.</summary>
        private static void Logout()
        {
            SessionStore.SignOut();
            UiUtils.RestartApp();
        }
    }
}
