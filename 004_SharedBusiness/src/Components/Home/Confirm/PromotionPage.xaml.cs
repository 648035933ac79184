using Shared.Core.Converter;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using BusinessColors = Shared.Business.Resources.Colors;
using CoreColors = Shared.Core.Resources.Colors;
using FontFamilyCore = Shared.Core.Resources.FontFamilyCore;
using Strings = Shared.Business.Resources.Strings;
using SfListView = Syncfusion.ListView.XForms.SfListView;

namespace Shared.Business.Components.Home.Confirm
{
    public partial class PromotionPage : LfContentPage
    {
        /// <summary>
        /// Builds the page in code; list rows load lazily through templateLoader, which receives
        /// every ancestor up to this page.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            resources.Add("VisibilityGridStarConverter", new VisibilityGridStarConverter());
            resources.Add("StringNotEmptyConverter", new StringNotEmptyConverter());
            resources.Add("ListNotEmptyConverter", new ListNotEmptyConverter());
            resources.Add("ListHeightRequestConverter", new ListHeightRequestConverter { ItemSpan = 3, RowHeight = 35 });
            resources.Add("ActivePrimaryColorConverter", new ActiveColorConverter { Active = CoreColors.Primary, InActive = BusinessColors.ColorGrayLight });
            resources.Add("ActiveRedColorConverter", new ActiveColorConverter { Active = Color.Red, InActive = BusinessColors.ColorGrayLight });
            resources.Add("ActiveRedWhiteColorConverter", new ActiveColorConverter { Active = Color.Red, InActive = Color.White });
            Resources = resources;

            BackgroundColor = Color.Transparent;
            NavigationPage.SetHasNavigationBar(this, true);
            Title = Strings.HistoryBookPromotion;
            BindingContext = new PromotionPageViewModel();

            var descriptionLabel = new Label
            {
                Padding = new Thickness(10, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = CoreColors.Primary,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = Strings.BookTaxiPromotionDescription
            };

            var codeIcon = new JIcon
            {
                Margin = new Thickness(10, 0, 0, 0),
                TextIcon = "\uF81D",
                Color = CoreColors.Primary,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            codeIcon.SetValue(Label.FontFamilyProperty, FontFamilyCore.FontAwesome5ProLight);
            codeIcon.SetValue(Label.FontSizeProperty, 30d);
            codeIcon.SetValue(Grid.ColumnProperty, 0);

            var codeEntry = new JEntry
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            codeEntry.SetValue(Grid.ColumnProperty, 1);
            codeEntry.SetValue(JEntry.PaddingProperty, new Thickness(5));
            codeEntry.SetValue(Entry.HorizontalTextAlignmentProperty, TextAlignment.Start);
            codeEntry.SetValue(Entry.VerticalTextAlignmentProperty, TextAlignment.Center);
            codeEntry.SetValue(Entry.PlaceholderProperty, Strings.UserPromotion);
            codeEntry.SetBinding(Entry.TextProperty, "PromotionCode");

            var codeGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            codeGrid.Children.Add(codeIcon);
            codeGrid.Children.Add(codeEntry);

            var codeFrame = new JFrame
            {
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = codeGrid
            };
            codeFrame.SetValue(JFrame.BorderWidthProperty, 1f);
            codeFrame.SetValue(JFrame.BorderColorProperty, CoreColors.Primary);

            var cancelIcon = new JIcon
            {
                TextIcon = "\uF00D",
                Color = Color.White,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            cancelIcon.SetValue(Label.FontFamilyProperty, FontFamilyCore.FontAwesome5ProLight);
            cancelIcon.SetValue(Label.FontSizeProperty, 30d);

            var cancelTap = new TapGestureRecognizer();
            cancelTap.SetBinding(TapGestureRecognizer.CommandProperty, "CancelCommand");

            var cancelFrame = new JFrame
            {
                Margin = new Thickness(5, 5, 0, 5),
                CornerRadius = 5,
                Padding = new Thickness(10, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = BusinessColors.ConfirmPromotionCancel,
                Content = cancelIcon
            };
            cancelFrame.SetValue(Grid.ColumnProperty, 1);
            cancelFrame.GestureRecognizers.Add(cancelTap);

            var confirmIcon = new JIcon
            {
                TextIcon = "\uF00C",
                Color = Color.White,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            confirmIcon.SetValue(Label.FontFamilyProperty, FontFamilyCore.FontAwesome5ProLight);
            confirmIcon.SetValue(Label.FontSizeProperty, 30d);

            var confirmTap = new TapGestureRecognizer();
            confirmTap.SetBinding(TapGestureRecognizer.CommandProperty, "ConfirmCommand");

            var confirmFrame = new JFrame
            {
                Margin = new Thickness(5, 5, 0, 5),
                CornerRadius = 5,
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = BusinessColors.ConfirmPromotionAccept,
                Content = confirmIcon
            };
            confirmFrame.SetValue(Grid.ColumnProperty, 2);
            confirmFrame.GestureRecognizers.Add(confirmTap);

            var promotionGrid = new Grid
            {
                Margin = new Thickness(0, 10, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0,
                MinimumHeightRequest = 50,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            promotionGrid.Children.Add(codeFrame);
            promotionGrid.Children.Add(cancelFrame);
            promotionGrid.Children.Add(confirmFrame);

            var messageLabel = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            messageLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowMessage");
            messageLabel.SetBinding(Label.TextProperty, "PromotionMessage");

            var contentLayout = new StackLayout
            {
                Margin = new Thickness(10),
                Spacing = 0
            };
            contentLayout.Children.Add(descriptionLabel);
            contentLayout.Children.Add(promotionGrid);
            contentLayout.Children.Add(messageLabel);

            var headerLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                Spacing = 0
            };
            headerLayout.Children.Add(contentLayout);

            var itemTemplate = new DataTemplate();

            var promotionList = new SfListView
            {
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.Height,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                SelectionBackgroundColor = CoreColors.Primary
            };
            promotionList.SetBinding(SfListView.ItemsSourceProperty, "DataSet");
            promotionList.SetBinding(SfListView.TapCommandProperty, "ListViewTapCommand");

            var refreshView = new RefreshView
            {
                RefreshColor = CoreColors.Primary
            };
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");

            var waitLayout = new WaitLayout
            {
                BackgroundColor = BusinessColors.BgLight,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            waitLayout.SetBinding(WaitLayout.StateProperty, "WaitState");
            waitLayout.SetBinding(WaitLayout.ErrorRetryCommandProperty, "RetryErrorCommand");
            waitLayout.SetBinding(WaitLayout.ErrorAlertProperty, "ErrorAlert");

            var listGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var bodyLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var rootLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var templateLoader = new amp
            {
                parentValues = new object[] { itemTemplate, promotionList, refreshView, waitLayout, listGrid, bodyLayout, rootLayout, this },
                root = this
            };
            ((IDataTemplate)itemTemplate).LoadTemplate = templateLoader.LoadDataTemplate;
            promotionList.ItemTemplate = itemTemplate;

            refreshView.Content = promotionList;
            waitLayout.ContentView = refreshView;
            listGrid.Children.Add(waitLayout);

            bodyLayout.Children.Add(headerLayout);
            bodyLayout.Children.Add(listGrid);
            rootLayout.Children.Add(bodyLayout);

            Content = rootLayout;
        }
    }
}
