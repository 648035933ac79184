/*
 * Backs an account page: it loads the signed-in user's bonus point balance, builds the avatar from
 * the session user, and fills a tappable list of menu entries whose items each carry their own
 * navigation action. The constructor wires every command and reads the member card setting, then
 * builds the menu and avatar. Point values reach BonusPoints from the bonus point request and from
 * the exchange page's callback. The menu list and the card-related commands depend on
 * UseMemberCard, so that flag must be set before the menu is built.
 */
using Shared.Business.Components.MemberCard;
using Shared.Business.Components.Support;
using Shared.Business.Config;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Http;
using Shared.Core.MVVM;
using System.Collections.ObjectModel;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Shared.Connect;
using Shared.Business.Resources;
using System;
using Shared.Connect.Controller.Card;
using StringStrings = Shared.Business.Resources.Strings;
using Shared.Business.Languages;
using Shared.Core.Resources;
using Shared.Core.Dependency;
using Images = Shared.Core.Resources.Images;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace Shared.Business.Components.Account
{
    public class AccountPageV2ViewModel : ViewModel
    {
        /// <summary>
        /// Assigned directly by GenerateSupportItemInfo rather than through the AccountItemList
        /// setter.
        /// </summary>
        private ObservableCollection<AccountItemInfo> _accountItemList;

        public DelegateCommand BonusPointDetailCommand { get; set; }

        public DelegateCommand TapMemberCardCommand { get; set; }

        public DelegateCommand ExchangePointCommand { get; set; }

        public DelegateCommand OpenAccountDetailPageCommand { get; set; }

        public DelegateCommand<object> ListViewTapCommand { get; set; }

        public DelegateCommand RefreshBonusPointCommand { get; set; }

        /// <summary>
        /// The setter stores the new collection without calling SetProperty.
        /// </summary>
        public ObservableCollection<AccountItemInfo> AccountItemList
        {
            get { return _accountItemList; }
            set { _accountItemList = value; }
        }

        private int _bonusPoints;
        /// <summary>
        /// Set through SetProperty, so bound views see updates from the bonus point request and
        /// from the exchange page.
        /// </summary>
        public int BonusPoints
        {
            get { return _bonusPoints; }
            set { SetProperty(ref _bonusPoints, value); }
        }

        private bool _useMemberCard;
        public bool UseMemberCard
        {
            get { return _useMemberCard; }
            set { SetProperty(ref _useMemberCard, value); }
        }

        public bool IsDriverJoinApp { get; set; }

        public ImageViewModel<string> AvatarVM { get; set; }

        /// <summary>
        /// The order of the calls matters: GenerateSupportItemInfo reads UseMemberCard, so it runs
        /// only after UseMemberCard is set from the member card config. Otherwise the member card
        /// entry would never be inserted.
        /// </summary>
        public AccountPageV2ViewModel()
        {
            ListViewTapCommand = new DelegateCommand<object>(ListViewTapItem, 500);
            RefreshBonusPointCommand = new DelegateCommand(RefreshBonusPoint, 500);
            BonusPointDetailCommand = new DelegateCommand(BonusPointDetail, 500);
            TapMemberCardCommand = new DelegateCommand(TapMemberCard, 500);
            ExchangePointCommand = new DelegateCommand(OnExchangePoint, 500);
            AvatarVM = new ImageViewModel<string>(null, 500);

            // Starts the bonus point request without awaiting it, because GetBonusPoint is async
            // void. The constructor carries on while the request is still pending.
            GetBonusPoint();

            OpenAccountDetailPageCommand = new DelegateCommand(OpenAccountDetailPage, 500);

            var cardBonusPointConfig = ConfigParam.GetMemberCardAndBonusPointConfig();
            UseMemberCard = cardBonusPointConfig.UseMemberCard;
            IsDriverJoinApp = ConfigParam.GetBoolean("DRIVER_JOIN_APP");

            GenerateSupportItemInfo();

            CreateAvatarView();
        }

        /// <summary>
        /// Rebuilding the avatar each time the view appears picks up any change to the session
        /// user's image or name since the page was created.
        /// </summary>
        public override void OnAppearView()
        {
            CreateAvatarView();
        }

        void CreateAvatarView()
        {
            // The decoded image reaches AvatarVM only through the callback, so Source may be set
            // after this method returns. Images.IcUserMenu is passed as the third argument.
            RetrieveImageService.RetrieveImageFromBase64(SessionStore.User.ProfileImageBase64, imageSource =>
            {
                AvatarVM.Source = imageSource;
            }, Images.IcUserMenu);

            var user = SessionStore.User;
            // The caption is built from the user's name, phone and gender together, not from the
            // name alone.
            AvatarVM.Model = UiUtils.GetFullName(user.Name, user.Phone, user.Gender);
        }

        private async void GetBonusPoint()
        {
            if (!IsNetConnected())
            {
                new WaitViewViewModel().SetNotNetwork();
            }

            // The request identifies the user by phone number, which is sent as the Username.
            BonusPointsRequest bonusPointsRequest = new BonusPointsRequest()
            {
                Username = SessionStore.User.Phone,
            };

            // The error handler is empty, and a null response is skipped in OnComplete. In either
            // case BonusPoints keeps its previous value.
            await new BonusPointsController()
                        .OnSubscribe(bonusPointsRequest)
                        .OnError((i, response) =>
                        {
                        })
                        .OnComplete(response =>
                        {
                            if (response != null)
                                BonusPoints = response.CurrentPoints;
                        });
        }


        void RefreshBonusPoint()
        {
            GetBonusPoint();
        }

        /// <summary>
        /// Does nothing when member cards are disabled. Otherwise the detail page is pushed only
        /// inside the GetMemberCard callback.
        /// </summary>
        async void BonusPointDetail()
        {
            if (UseMemberCard)
            {
                MemberCardUtils.GetMemberCard(response =>
                {
                    PageMap.Next(new BonusPointDetailPage());
                }, null, true);
            }
        }

        async void TapMemberCard()
        {
            if (UseMemberCard)
            {
                MemberCardUtils.GetMemberCard(PageMap.ShowMemberCardPage, null, true);
            }
        }

        /// <summary>
        /// The PointToMoneyPage callback writes the new balance back into BonusPoints, so this page
        /// shows the updated points without a new request.
        /// </summary>
        async void OnExchangePoint()
        {
            if (UseMemberCard)
            {
                MemberCardUtils.GetMemberCard(response =>
                {
                    PageMap.Next(new PointToMoneyPage(value =>
                    {
                        BonusPoints = value;
                    }));
                }, null, true);
            }
        }

        /// <summary>
        /// Builds the fixed entries first, with Index values 2 through 5. The language entry shows
        /// the active language's flag and native name as they are when the list is built.
        /// </summary>
        void GenerateSupportItemInfo()
        {
            _accountItemList = new ObservableCollection<AccountItemInfo>
            {
                new AccountItemInfo()
                {
                    TitleName = StringStrings.HomeFeedbackTitle,

                    IconName = "\uF086",
                    Action =  () =>
                    {
                        PageMap.Next(new FeedBackPage());
                    },
                    Index = 2
                },

                new AccountItemInfo()
                {
                    TitleName = StringStrings.HomeAboutTitle,

                    IconName = "\uF05A",
                    Action =  () =>
                    {
                        PageMap.Next(new AboutPage());
                    },
                    Index = 3
                },
                new AccountItemInfo()
                {
                    TitleName = StringStrings.HomeHelpTitle,

                    IconName = "\uF059",
                    Action =  () =>
                    {
                        PageMap.Next(new SupportPage());
                    },
                    Index = 4
                },

                new AccountItemInfo()
                {
                    TitleName = Shared.Business.Resources.Strings.HomeLanguageTitle,
                    IconName = "\uF57E",
                    ImageSource = LanguageManager.Active.Flag,
                    RightText = LanguageManager.Active.Native,

                    Action =  () =>
                    {
                        LanguageListPopup.Show();
                    },
                    Index = 5
                },

            };

            // The member card entry is inserted at position 0 with Index 0, so it appears first in
            // the list. It only runs the same path as TapMemberCardCommand.
            if (UseMemberCard)
            {
                _accountItemList.Insert(0, new AccountItemInfo()
                {
                    TitleName = StringStrings.HomeCardTitle,

                    IconName = "\uF2C2",
                    Action = () =>
                    {
                        TapMemberCard();
                    },
                    Index = 0
                });
            }
        }

        void OpenAccountDetailPage()
        {
            PageMap.NavigationNextPage.ShowAccountDetailPage();
        }

        /// <summary>
        /// Only record rows that carry data run their action, so other item types and empty rows
        /// are ignored. The item is cast to AccountItemInfo and its Action invoked. Any exception
        /// from the action is caught and discarded, which keeps it from escaping this async void
        /// handler.
        /// </summary>
        async void ListViewTapItem(object obj)
        {
            if (obj is ItemTappedEventArgs args)
            {
                if (args.ItemType != ItemType.Record || args.ItemData == null)
                    return;

                try
                {
                    ((AccountItemInfo)args.ItemData).Action.Invoke();
                }
                catch (System.Exception)
                {

                }
            }
        }
    }
}
