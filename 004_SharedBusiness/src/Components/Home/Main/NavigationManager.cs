/*
 * Builds the drawer menu lists for the home screen in three variants: a general one, one for Xt
 * and one for G7. Each method reads the menu configuration once and builds a full list of
 * NavigationItem entries. Each entry's Enable flag either comes from that configuration or is
 * fixed to true, and disabled entries are then filtered out. The general and Xt lists are sorted
 * by the DrawerId value of MenuId, so their display order follows the enum rather than the order
 * written here; the G7 list keeps its written order. Tapping an entry runs its ItemClick action,
 * which navigates through PageMap, opens a popup, calls Utils.CallPhone with a configured hotline,
 * or runs a logout action supplied by the caller.
 */
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Components.MemberCard;
using Shared.Business.Components.Support;
using Shared.Business.Config;
using Shared.Business.Languages;
using Shared.Business.Resources;
using Shared.Connect.Controller.Card;
using Shared.Core.Dialog;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// Holds no state: every call rebuilds the items from the current configuration, so a caller
    /// that wants fresh flags after a configuration change must call again rather than reuse an old
    /// list.
    /// </summary>
    public static class NavigationManager
    {
        /// <summary>
        /// General menu. Of its eleven entries, Booking and History are always kept and the rest
        /// appear only when their configuration flag is true. Help, FeedBack and About all read
        /// IsSupportInMenu, so they appear or vanish together.
        /// </summary>
        public static List<NavigationItem> NavigationItems()
        {
            // Read once per call; its flags are copied into Enable while the list is built, so
            // later configuration changes do not affect a list already returned.
            var config = ConfigParam.GetMenuConfig();
            // The full list is built before filtering, so every entry and its click lambda is
            // created on each call even when it is then dropped.
            var vm =
                new List<NavigationItem>
                    {
                        new NavigationItem
                            {
                                // Booking is the only entry in this list given explicit text and
                                // background colours, and it sets no ItemClick, so its action
                                // stays null.
                                MenuId = DrawerId.Booking,
                                DrawerIcon = "\uF1B9",
                                Enable = true,
                                DrawerName = Strings.HomeScreenTitle,
                                TextColor = Core.Resources.Colors.Primary,
                                BackGroundColor = Resources.Colors.ColorDrawerActive
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FixRoute,
                                DrawerIcon = "\uF4D7",
                                DrawerName = Strings.HomeFixedRoute,
                                ItemClick = PageMap.ShowFixedRoutePage,
                                Enable = config.IsFixedRoute
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FixContact,
                                DrawerIcon = "\uF1B9",
                                DrawerName = Strings.HomeFixedContract,
                                ItemClick = PageMap.ShowFixedContractPage,
                                Enable = config.IsFixedContract
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FixTruck,
                                DrawerIcon = "\uF0D1",
                                DrawerName = Strings.HomeFixedTruck,
                                Enable = config.IsFixedTruck,
                                ItemClick = PageMap.ShowFixedTruckPage
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.History,
                                DrawerIcon = "\uF1DA",
                                DrawerName = Strings.HomeHistoryTitle,
                                ItemClick = () => PageMap.ShowHistoryPage(),
                                Enable = true
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Promotion,
                                DrawerIcon = "\uF06B",
                                DrawerName = Strings.HomePromotionTitle,
                                ItemClick = PageMap.ShowPromotionPage,
                                Enable = config.IsPromotion
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Article,
                                DrawerIcon = "\uF1EA",
                                DrawerName = Strings.AlertDialogTitle,
                                Enable = config.IsArticle,
                                ItemClick = PageMap.ShowNotifyPage
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Help,
                                DrawerName = Strings.HomeHelpTitle,
                                DrawerIcon = "\uF059",
                                ItemClick = () => PageMap.Next(new SupportPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FeedBack,
                                DrawerName = Strings.HomeFeedbackTitle,
                                DrawerIcon = "\uF086",
                                ItemClick = () => PageMap.Next(new Shared.Business.Components.Support.FeedBackPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.About,
                                DrawerName = Strings.HomeAboutTitle,
                                DrawerIcon = "\uF05A",
                                ItemClick = () => PageMap.Next(new AboutPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.ServiceSupport,
                                DrawerIcon = "\uF8D3",
                                DrawerName = Strings.Switchboard,
                                Enable = config.IsSwitchBoard,
                                ItemClick = () =>
                                {
                                    // The hotline is looked up when the entry is tapped, not when
                                    // the menu is built, so the value configured at tap time is
                                    // the one used.
                                    string hotline = ConfigParam.GetString(key: "FEEDBACK_HOTLINE");
                                    // Null, empty or whitespace-only values count as missing and
                                    // show a toast instead of placing a call.
                                    if (string.IsNullOrWhiteSpace(hotline))
                                    {
                                        Toast.Show(content: Strings.SFeedbackNoHotline);
                                    }
                                    else
                                    {
                                        Utils.CallPhone(phone: hotline);
                                    }
                                }
                            }
                    };
            // Disabled entries are dropped first, then OrderBy sorts by the enum value of MenuId;
            // because OrderBy is stable, entries with equal MenuId would keep their written order.
            // Example: if only Booking, History and Help are enabled, they are shown in the order
            // their DrawerId values give, whatever their position in the list above.
            return vm.Where(predicate: menu => menu.Enable)
                .OrderBy(keySelector: item => item.MenuId)
                .ToList();
        }

        /// <summary>
        /// Menu for Xt. History, Language and Logout are always kept, Card depends on the member
        /// card configuration, and the remaining entries depend on the menu configuration.
        /// logoutExecute is stored unchanged as the Logout entry's action, so whatever the caller
        /// passes is what runs on tap.
        /// </summary>
        public static List<NavigationItem> GetNavigationItemsOfXt(System.Action logoutExecute)
        {
            // Same menu configuration as the general list; its flags are copied into Enable at
            // build time.
            MenuConfig config = ConfigParam.GetMenuConfig();
            // A second configuration object; if it is null, the ?? false fallback on the Card
            // entry hides that entry.
            MemberCardAndBonusPointConfig cardConfig = ConfigParam.GetMemberCardAndBonusPointConfig();
            var vm =
                new List<NavigationItem>
                    {
                        new NavigationItem
                            {
                                // Unlike the general menu, History here passes a title and a
                                // parameter whose BookAgain delegate is
                                // BookingUtils.BookAgainFromHistoryOfNewTrip, so rebooking from a
                                // history item goes through that handler.
                                MenuId = DrawerId.History,
                                DrawerIcon = "\uF1DA",
                                DrawerName = Strings.HomeHistoryTitle,
                                ItemClick = () => PageMap.ShowHistoryPage(title: Strings.HistoryTitle, param: new Shared.Business.Components.History.HistoryPageParam
                                                                                                              {
                                                                                                                  BookAgain = BookingUtils.BookAgainFromHistoryOfNewTrip
                                                                                                              }),
                                Enable = true
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Article,
                                DrawerIcon = "\uF1EA",
                                DrawerName = Strings.AlertDialogTitle,
                                Enable = config.IsArticle,
                                ItemClick = PageMap.ShowNotifyPage
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Card,
                                DrawerIcon = "\uF09D",
                                DrawerName = Strings.HomeCardTitle,
                                Enable = cardConfig?.UseMemberCard ?? false,
                                ItemClick = () => MemberCardUtils.GetMemberCard(action: PageMap.ShowMemberCardPage)
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Help,
                                DrawerName = Strings.HomeHelpTitle,
                                DrawerIcon = "\uF059",
                                ItemClick = () => PageMap.Next(new SupportPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FeedBack,
                                DrawerName = Strings.HomeFeedbackTitle,
                                DrawerIcon = "\uF086",
                                ItemClick = () => PageMap.Next(new Shared.Business.Components.Support.FeedBackPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.About,
                                DrawerName = Strings.HomeAboutTitle,
                                DrawerIcon = "\uF05A",
                                ItemClick = () => PageMap.Next(new AboutPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.ServiceSupport,
                                DrawerIcon = "\uF8D3",
                                DrawerName = Strings.SwitchboardV2,
                                Enable = config.IsSwitchBoard,
                                ItemClick = () =>
                                {
                                    // Same tap-time hotline lookup as in the general menu; this
                                    // entry differs only in its label, SwitchboardV2.
                                    string hotline = ConfigParam.GetString(key: "FEEDBACK_HOTLINE");
                                    if (string.IsNullOrWhiteSpace(hotline))
                                    {
                                        Toast.Show(content: Strings.SFeedbackNoHotline);
                                    }
                                    else
                                    {
                                        Utils.CallPhone(phone: hotline);
                                    }
                                }
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Language,
                                DrawerIcon = "\uF1AB",
                                DrawerName = Strings.Language,
                                Enable = true,
                                ItemClick = LanguageListPopup.Show
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Logout,
                                DrawerIcon = "\uF2F5",
                                DrawerName = Strings.BtnLogout,
                                Enable = true,
                                ItemClick = logoutExecute
                            }
                    };
            // Same filter and enum sort as NavigationItems, so the written order of this list does
            // not decide the display order.
            return vm.Where(predicate: menu => menu.Enable)
                .OrderBy(keySelector: item => item.MenuId)
                .ToList();
        }

        /// <summary>
        /// Menu for G7, with the same nine entries as the Xt menu but no OrderBy. The written order
        /// below is therefore the display order: History, Article, Card, FeedBack, ServiceSupport,
        /// Language, About, Help, Logout, minus any that are disabled.
        /// </summary>
        public static List<NavigationItem> GetNavigationItemsOfG7(System.Action logoutExecute)
        {
            MenuConfig config = ConfigParam.GetMenuConfig();
            // When this is null, the Card entry is hidden by the ?? false fallback, as in the Xt
            // menu.
            MemberCardAndBonusPointConfig cardConfig = ConfigParam.GetMemberCardAndBonusPointConfig();
            var vm =
                new List<NavigationItem>
                    {
                        new NavigationItem
                            {
                                // History opens with the same title and BookAgain handler as in
                                // the Xt menu.
                                MenuId = DrawerId.History,
                                DrawerIcon = "\uF1DA",
                                DrawerName = Strings.HomeHistoryTitle,
                                ItemClick = () => PageMap.ShowHistoryPage(title: Strings.HistoryTitle, param: new Shared.Business.Components.History.HistoryPageParam
                                                                                                              {
                                                                                                                  BookAgain = BookingUtils.BookAgainFromHistoryOfNewTrip
                                                                                                              }),
                                Enable = true
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Article,
                                DrawerIcon = "\uF1EA",
                                DrawerName = Strings.AlertDialogTitle,
                                Enable = config.IsArticle,
                                ItemClick = PageMap.ShowNotifyPage
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Card,
                                DrawerIcon = "\uF09D",
                                DrawerName = Strings.HomeCardTitle,
                                Enable = cardConfig?.UseMemberCard ?? false,
                                ItemClick = () => MemberCardUtils.GetMemberCard(action: PageMap.ShowMemberCardPage)
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.FeedBack,
                                DrawerName = Strings.HomeFeedbackTitle,
                                DrawerIcon = "\uF086",
                                ItemClick = () => PageMap.Next(new Shared.Business.Components.Support.FeedBackPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.ServiceSupport,
                                DrawerIcon = "\uF8D3",
                                DrawerName = Strings.SwitchboardV2,
                                Enable = config.IsSwitchBoard,
                                ItemClick = () =>
                                {
                                    // Tapping with no configured hotline shows SFeedbackNoHotline
                                    // instead of calling.
                                    string hotline = ConfigParam.GetString(key: "FEEDBACK_HOTLINE");
                                    if (string.IsNullOrWhiteSpace(hotline))
                                    {
                                        Toast.Show(content: Strings.SFeedbackNoHotline);
                                    }
                                    else
                                    {
                                        Utils.CallPhone(phone: hotline);
                                    }
                                }
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Language,
                                DrawerIcon = "\uF1AB",
                                DrawerName = Strings.Language,
                                Enable = true,
                                ItemClick = LanguageListPopup.Show
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.About,
                                DrawerName = Strings.HomeAboutTitle,
                                DrawerIcon = "\uF05A",
                                ItemClick = () => PageMap.Next(new AboutPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Help,
                                DrawerName = Strings.HomeHelpTitle,
                                DrawerIcon = "\uF059",
                                ItemClick = () => PageMap.Next(new SupportPage()),
                                Enable = config.IsSupportInMenu
                            },
                        new NavigationItem
                            {
                                MenuId = DrawerId.Logout,
                                DrawerIcon = "\uF2F5",
                                DrawerName = Strings.BtnLogout,
                                Enable = true,
                                ItemClick = logoutExecute
                            }
                    };
            // Only filtering happens here: moving an entry in the list above moves it in the
            // drawer.
            return vm.Where(predicate: menu => menu.Enable)
                .ToList();
        }
    }

    public partial class NavigationItem : NavigationItem<DrawerId>
    {
    }

    /// <summary>
    /// Holds one drawer entry. TKey is the identifier type, and NavigationItem fixes it to DrawerId
    /// so the menu builders can sort on it.
    /// </summary>
    public class NavigationItem<TKey>
    {
        /// <summary>
        /// Sort key in NavigationItems and GetNavigationItemsOfXt, where its enum value sets the
        /// display position.
        /// </summary>
        public TKey MenuId { get; set; }
        public string DrawerName { get; set; }
        /// <summary>
        /// Icon text, kept exactly as the menu builders assign it.
        /// </summary>
        public string DrawerIcon { get; set; }
        /// <summary>
        /// Action run when the entry is tapped; it may be null, as on the general Booking entry.
        /// </summary>
        public System.Action ItemClick { get; set; }
        /// <summary>
        /// The menu builders drop every item whose value is false before returning the list.
        /// </summary>
        public bool Enable { get; set; }
    }
}
