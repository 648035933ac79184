/*
 * Backs the account page. It loads the user's bonus point balance from the server, reads the
 * member card and bonus point settings, builds the menu rows and sets up the avatar. The
 * constructor must set UseMemberCard and UseBonusPoint before GenerateSupportItemInfo and
 * CreateAvatarView, because both branch on those flags. Each menu row carries its own Action
 * delegate, and ListViewTapItem runs the tapped row's delegate. The member card commands do
 * nothing when UseMemberCard is false; otherwise they fetch the card first and then open a page.
 */
using System;
using System.Collections.ObjectModel;
using Shared.Business.Config;
using Shared.Business.Languages;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect;
using Shared.Connect.Controller.Card;
using Shared.Connect.Http;
using Shared.Core.Dependency;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace Shared.Business.Components.Account
{
    public class AccountPageViewModel : ViewModel
    {
        /// <summary>
        /// Filled by GenerateSupportItemInfo. The AccountItemList setter assigns it without
        /// SetProperty, so replacing the list raises no change notification.
        /// </summary>
        ObservableCollection<AccountItemInfo> _accountItemList;

        /// <summary>
        /// Written by the GetBonusPoint completion callback and by the PointToMoneyPage callback in
        /// OnExchangePoint.
        /// </summary>
        int _bonusPoints;

        bool _useMemberCard;

        bool _useBonusPoint;

        public DelegateCommand BonusPointDetailCommand { get; set; }

        public DelegateCommand TapMemberCardCommand { get; set; }

        public DelegateCommand ExchangePointCommand { get; set; }

        public DelegateCommand<object> ListViewTapCommand { get; set; }

        public DelegateCommand RefreshBonusPointCommand { get; set; }

        public ObservableCollection<AccountItemInfo> AccountItemList
        {
            get { return _accountItemList; }
            set { _accountItemList = value; }
        }

        public int BonusPoints
        {
            get { return _bonusPoints; }
            set { SetProperty(ref _bonusPoints, value); }
        }

        public bool UseMemberCard
        {
            get => _useMemberCard;
            set { SetProperty(ref _useMemberCard, value); }
        }

        public bool UseBonusPoint
        {
            get => _useBonusPoint;
            set { SetProperty(ref _useBonusPoint, value); }
        }

        public bool IsDriverJoinApp { get; set; }
        public ImageViewModel<string> AvatarVM { get; set; }

        public AccountPageViewModel()
        {
            ListViewTapCommand = new DelegateCommand<object>(ListViewTapItem, 500);
            RefreshBonusPointCommand = new DelegateCommand(RefreshBonusPoint, 500);
            BonusPointDetailCommand = new DelegateCommand(BonusPointDetail, 500);
            TapMemberCardCommand = new DelegateCommand(TapMemberCard, 500);
            ExchangePointCommand = new DelegateCommand(OnExchangePoint, 500);
            AvatarVM = new ImageViewModel<string>(null, 500);
            // GetBonusPoint is async void, so the constructor does not wait for it. The balance
            // arrives later through the BonusPoints setter.
            GetBonusPoint();

            // These flags must be set before the two calls below, which read them to choose the
            // menu rows and the avatar visibility.
            var memberSetting = ConfigParam.GetMemberCardAndBonusPointConfig();
            UseMemberCard = memberSetting.UseMemberCard;
            UseBonusPoint = memberSetting.UseBonusPoint;
            IsDriverJoinApp = ConfigParam.GetBoolean("DRIVER_JOIN_APP");

            GenerateSupportItemInfo();
            CreateAvatarView();
        }

        private void CreateAvatarView()
        {
            // The avatar shows only when bonus points are off. When they are on, the method
            // returns before loading any image or name.
            AvatarVM.IsVisible = !UseBonusPoint;
            if (UseBonusPoint)
            {
                return;
            }

            // The callback assigns the decoded image to AvatarVM.Source once
            // RetrieveImageFromBase64 delivers it.
            RetrieveImageService.RetrieveImageFromBase64(SessionStore.User.ProfileImageBase64, (imageSource) => { AvatarVM.Source = imageSource; }, Images.IcUserMenu);

            var user = SessionStore.User;
            // The display name is built from the user's name, phone and gender.
            AvatarVM.Model = user.Name.GetFullName(user.Phone, user.Gender);
        }

        private async void GetBonusPoint()
        {
            // When offline, the no-network state is shown, but the request below is still sent.
            if (!IsNetConnected())
            {
                new WaitViewViewModel().SetNotNetwork();
            }

            var request = new BonusPointsRequest
            {
                Username = SessionStore.User.Phone
            };

            // Errors are ignored, and a null response is skipped. In both cases BonusPoints keeps
            // its previous value.
            await new BonusPointsController().OnSubscribe(request)
               .OnError((code, response) =>
               {
               })
               .OnComplete((response) =>
               {
                   if (response != null)
                   {
                       BonusPoints = response.CurrentPoints;
                   }
               });
        }

        private void RefreshBonusPoint()
        {
            GetBonusPoint();
        }

        private async void BonusPointDetail()
        {
            if (UseMemberCard)
            {
                // The fetched card response is unused here. Fetching only gates the move to the
                // detail page.
                MemberCard.MemberCardUtils.GetMemberCard(response =>
                {
                    PageMap.Next(new BonusPointDetailPage());
                });
            }
        }

        private async void TapMemberCard()
        {
            if (UseMemberCard)
            {
                // ShowMemberCardPage is passed as the callback, so it receives the fetched card
                // response.
                MemberCard.MemberCardUtils.GetMemberCard(PageMap.ShowMemberCardPage);
            }
        }

        private async void OnExchangePoint()
        {
            if (UseMemberCard)
            {
                MemberCard.MemberCardUtils.GetMemberCard(response =>
                {
                    // The page gets a callback that writes the new balance into BonusPoints, so
                    // this page updates without fetching again.
                    PageMap.Next(new PointToMoneyPage(value =>
                    {
                        BonusPoints = value;
                    }));
                });
            }
        }

        private void GenerateSupportItemInfo()
        {
            // Rows are listed in display order, and each Index matches its position, 1 to 5. The
            // language row also shows the active language's flag and native name.
            _accountItemList = new ObservableCollection<AccountItemInfo>
            {
                new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.UserDashboard,
                    IconName = "\uF007",
                    Action = () =>
                    {
                        PageMap.NavigationNextPage.ShowAccountDetailPage();
                    },
                    Index = 1,
                },
                new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.HomeFeedbackTitle,
                    IconName = "\uF086",
                    Action = () =>
                    {
                        PageMap.Next(new Support.FeedBackPage());
                    },
                    Index = 2,
                },
                new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.HomeAboutTitle,
                    IconName = "\uF05A",
                    Action = () =>
                    {
                        PageMap.Next(new Support.AboutPage());
                    },
                    Index = 3,
                },
                new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.HomeHelpTitle,
                    IconName = "\uF059",
                    Action = () =>
                    {
                        PageMap.Next(new Support.SupportPage());
                    },
                    Index = 4,
                },
                new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.HomeLanguageTitle,
                    IconName = "\uF57E",
                    ImageSource = LanguageManager.Active.Flag,
                    RightText = LanguageManager.Active.Native,
                    Action = () =>
                    {
                        LanguageListPopup.Show();
                    },
                    Index = 5,
                },
            };

            // The member card row is added only when member cards are on and bonus points are off.
            // Inserted at position 0 with Index 0, it keeps Index in line with the list order.
            if (UseMemberCard && !UseBonusPoint)
            {
                _accountItemList.Insert(0, new AccountItemInfo
                {
                    TitleName = Business.Resources.Strings.HomeCardTitle,
                    IconName = "\uF2C2",
                    Action = () =>
                    {
                        // Calling TapMemberCard reuses its UseMemberCard check and card fetch.
                        TapMemberCard();
                    },
                    Index = 0,
                });
            }
        }

        private async void ListViewTapItem(object obj)
        {
            try
            {
                // Anything other than a Syncfusion ItemTappedEventArgs is ignored.
                if (!(obj is ItemTappedEventArgs args))
                {
                    return;
                }

                // Only record rows with data run an Action; other item types are skipped. If
                // ItemData is not an AccountItemInfo, or its Action is null or throws, the
                // exception is caught and discarded.
                if (args.ItemType != ItemType.Record || args.ItemData == null)
                {
                    return;
                }
                (args.ItemData as AccountItemInfo).Action.Invoke();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// One row of the account menu. Action runs when the row is tapped. In GenerateSupportItemInfo,
    /// only the language row sets ImageSource and RightText.
    /// </summary>
    public class AccountItemInfo
    {
        /// <summary>
        /// Invoked by ListViewTapItem. If it is null, the tap throws and the catch there swallows
        /// the exception.
        /// </summary>
        public Action Action { get; set; }

        public string TitleName { get; set; }

        public string IconName { get; set; }

        public string ImageSource { get; set; }

        public string RightText { get; set; }

        public int Index { get; set; }
    }
}
