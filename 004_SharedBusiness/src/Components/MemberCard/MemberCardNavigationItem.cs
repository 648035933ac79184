/*
 * Gives member-card menu entries their own type; it adds nothing to NavigationItem<string>.
 */
using Shared.Business.Components.Home.Main;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    public class MemberCardNavigationItem : NavigationItem<string>
    {
    }
}
