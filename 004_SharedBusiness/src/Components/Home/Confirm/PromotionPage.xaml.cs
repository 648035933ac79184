/*
 * Builds a promotion-code page entirely in code. The top section has a description, a code entry
 * with cancel and confirm buttons, and a message line. Below it is a pull-to-refresh list of
 * promotion cards inside a WaitLayout. The page creates its own PromotionPageViewModel as binding
 * context and then passes it the constructor parameter; page-level bindings name properties and
 * commands on that view model, while bindings inside list cells resolve against each list item.
 * Converters are registered once in the page resources and fetched by key through GetConverter
 * while cards are built, so the keys in both places must match exactly.
 */
using Shared.Core.Converter;
using Shared.Core.Extender;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using BusinessColors = Shared.Business.Resources.Colors;
using CoreColors = Shared.Core.Resources.Colors;
using FontFamilyCore = Shared.Core.Resources.FontFamilyCore;
using Strings = Shared.Business.Resources.Strings;
using SfListView = Syncfusion.ListView.XForms.SfListView;

namespace Shared.Business.Components.Home.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionPage : LfContentPage
    {
		public PromotionPage(PromotionPageParam param)
		{
			InitializeComponent();
			// InitializeComponent has to run first because it is what assigns the new
			// PromotionPageViewModel to BindingContext. If these two lines were swapped,
			// UpdateParams would run before the page had set its view model.
			BindingContext.CastObject<PromotionPageViewModel>().UpdateParams(param);
		}

        /// <summary>
        /// Builds the page tree by hand. The converters are stored under string keys that
        /// CreatePromotionItemView later looks up; ListHeightRequestConverter gets ItemSpan 3, the
        /// same as the brand list's GridLayout SpanCount of 3. In the header grid the code frame
        /// sets no column, so it lands in the star-width column 0, and the cancel and confirm
        /// buttons take the auto columns 1 and 2. Cells come from CreatePromotionItemView through
        /// IDataTemplate.LoadTemplate, and the list sits in a RefreshView inside a WaitLayout whose
        /// state, retry and error values are bound from the view model.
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

            ((IDataTemplate)itemTemplate).LoadTemplate = CreatePromotionItemView;
            promotionList.ItemTemplate = itemTemplate;

            refreshView.Content = promotionList;
            waitLayout.ContentView = refreshView;
            listGrid.Children.Add(waitLayout);

            bodyLayout.Children.Add(headerLayout);
            bodyLayout.Children.Add(listGrid);
            rootLayout.Children.Add(bodyLayout);

            Content = rootLayout;
        }

        /// <summary>
        /// Looks in the page's own resources first and then the application's, so a page entry wins
        /// over an app-wide entry with the same key. Returns null when the key is in neither
        /// dictionary; a binding built with a null converter then applies no conversion at all.
        /// </summary>
        private IValueConverter GetConverter(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                // If the page holds this key but the object is not an IValueConverter, `as` gives
                // null here and the application resources are never checked.
                return value as IValueConverter;
            }

            // Reached only when the page resources have no entry under this key.
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as IValueConverter;
            }

            return null;
        }

        /// <summary>
        /// Builds one promotion card. The list calls this through LoadTemplate, so the bindings
        /// below resolve against each item from DataSet, not against the page view model. The card
        /// is an SfBorder around a two-row grid: a colored header with the name, and a body with
        /// five rows for discount, code, expiry, brands and footer. The border, header and several
        /// text colors follow IsApplicable through the ActiveColorConverter entries registered on
        /// the page.
        /// </summary>
        private View CreatePromotionItemView()
        {
            var border = new Syncfusion.XForms.Border.SfBorder
            {
                Margin = new Thickness(10, 5),
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = new Thickness(10),
                Padding = new Thickness(0),
                BorderWidth = 1,
            };
            border.SetBinding(Syncfusion.XForms.Border.SfBorder.BorderColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActivePrimaryColorConverter")));

            var mainGrid = new Grid
            {
                RowSpacing = 5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            // Two auto rows: row 0 is the header and row 1 is the body; each child sets its own
            // row before it is added.
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header with the promotion name
            var headerFrame = new JFrame
            {
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10),
            };
            Grid.SetRow(headerFrame, 0);
            // Uses the same converter and source as the border, so the header fill and the outline
            // always share one color.
            headerFrame.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActivePrimaryColorConverter")));

            // Two lines with tail truncation cut long names off at the end of the second line.
            var nameLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.White,
                MaxLines = 2,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = FontDimen.Medium,
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");
            headerFrame.Content = nameLabel;
            mainGrid.Children.Add(headerFrame);

            // Body with the promotion details
            var bodyFrame = new JFrame
            {
                CornerRadius = 10f,
                Padding = new Thickness(0),
                Margin = new Thickness(2),
            };
            Grid.SetRow(bodyFrame, 1);
            bodyFrame.SetValue(JFrame.BorderWidthProperty, 2f);

            var bodyGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
            };
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Row 1 holds the code section. Its height is bound to IsDisplay through
            // VisibilityGridStarConverter, and codeGrid below binds IsVisible to the same
            // property, so keep both bindings on one source or the row and its content can fall
            // out of step.
            var codeRow = new RowDefinition();
            codeRow.SetBinding(RowDefinition.HeightProperty,
                new Binding("IsDisplay", converter: this.GetConverter("VisibilityGridStarConverter")));
            bodyGrid.RowDefinitions.Add(codeRow);
            // Rows 2 to 4 are auto-sized and hold the expiry date, the brands and the footer.
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Discount amount
            var moneyGrid = new Grid
            {
                Padding = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(moneyGrid, 0);
            // Three auto columns place the title, the amount and the optional maximum side by
            // side.
            moneyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            moneyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            moneyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var moneyTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = FontDimen.SmallPlus,
                Text = Shared.Business.Resources.Strings.PromotionCodeSaleItemMoney,
            };
            Grid.SetColumn(moneyTitleLabel, 0);
            moneyGrid.Children.Add(moneyTitleLabel);

            var moneyLabel = new Label
            {
                FontSize = FontDimen.SmallPlus,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Grid.SetColumn(moneyLabel, 1);
            // The amount color uses the red variant of ActiveColorConverter, while the other texts
            // use the primary-color one.
            moneyLabel.SetBinding(Label.TextColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActiveRedColorConverter")));
            moneyLabel.SetBinding(Label.TextProperty, "MoneyStr");
            moneyGrid.Children.Add(moneyLabel);

            var maxMoneyLabel = new Label
            {
                FontSize = FontDimen.Small,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Grid.SetColumn(maxMoneyLabel, 2);
            maxMoneyLabel.SetBinding(Label.TextColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActivePrimaryColorConverter")));
            // The maximum-amount label is shown only when the item's HasMaxMoney is true.
            maxMoneyLabel.SetBinding(VisualElement.IsVisibleProperty, "HasMaxMoney");
            maxMoneyLabel.SetBinding(Label.TextProperty, "MaxMoneyStr");
            moneyGrid.Children.Add(maxMoneyLabel);

            bodyGrid.Children.Add(moneyGrid);

            // Promotion code
            var codeGrid = new Grid
            {
                Padding = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Grid.SetRow(codeGrid, 1);
            codeGrid.SetBinding(VisualElement.IsVisibleProperty, "IsDisplay");
            codeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            codeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var codeTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = FontDimen.SmallPlus,
                Text = Shared.Business.Resources.Strings.PromotionCode,
            };
            Grid.SetColumn(codeTitleLabel, 0);
            codeGrid.Children.Add(codeTitleLabel);

            var codeLabel = new Label
            {
                FontSize = FontDimen.SmallPlus,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Grid.SetColumn(codeLabel, 1);
            codeLabel.SetBinding(Label.TextColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActivePrimaryColorConverter")));
            codeLabel.SetBinding(Label.TextProperty, "Code");
            codeGrid.Children.Add(codeLabel);

            bodyGrid.Children.Add(codeGrid);

            // Expiry date
            var expireLabel = new Label
            {
                Padding = new Thickness(10, 0, 0, 0),
                TextColor = Color.Black,
                FontSize = FontDimen.SmallPlus,
                FontAttributes = FontAttributes.None,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Grid.SetRow(expireLabel, 2);
            // Shown only when HaveExpireDate is true; ExpDate supplies the text as it stands.
            expireLabel.SetBinding(VisualElement.IsVisibleProperty, "HaveExpireDate");
            expireLabel.SetBinding(Label.TextProperty, "ExpDate");
            bodyGrid.Children.Add(expireLabel);

            // Applicable brands
            var brandGrid = new Grid
            {
                Padding = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(brandGrid, 3);
            // Row 0 pairs the title with a single BrandName chip; row 1 holds the brand list,
            // which spans both columns.
            brandGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            brandGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            brandGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            brandGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var brandTitleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = FontDimen.SmallPlus,
                Text = Shared.Business.Resources.Strings.ApplicableBrand,
            };
            Grid.SetColumn(brandTitleLabel, 0);
            brandGrid.Children.Add(brandTitleLabel);

            // Shown only when StringNotEmptyConverter accepts BrandName. The width is fixed at
            // 120, and the label inside is limited to one line with truncation, so long names are
            // cut off.
            var brandFrame = new JFrame
            {
                Opacity = 0.8,
                BackgroundColor = Colors.Primary,
                CornerRadius = 8f,
                WidthRequest = 120,
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 25,
                Padding = new Thickness(0),
            };
            Grid.SetRow(brandFrame, 0);
            Grid.SetColumn(brandFrame, 1);
            brandFrame.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("BrandName", converter: this.GetConverter("StringNotEmptyConverter")));
            brandFrame.SetValue(JFrame.BorderWidthProperty, 0f);

            var brandNameLabel = new Label
            {
                HeightRequest = 25,
                Padding = new Thickness(0),
                MaxLines = 1,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
            };
            brandNameLabel.SetBinding(Label.TextProperty, "BrandName");
            brandFrame.Content = brandNameLabel;
            brandGrid.Children.Add(brandFrame);

            // Scrolling is turned off, so the visible area comes only from the HeightRequest bound
            // to BrandList.Count through ListHeightRequestConverter. The GridLayout puts three
            // brands in each row, the same span the converter is configured with. ItemTemplate
            // reads BrandItemTemplate, which builds a new DataTemplate each time it is accessed.
            var brandList = new Syncfusion.ListView.XForms.SfListView
            {
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                Padding = new Thickness(10, 0),
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                ItemSize = 25,
                IsScrollingEnabled = false,
                ItemSpacing = new Thickness(3),
                LayoutManager = new Syncfusion.ListView.XForms.GridLayout { SpanCount = 3 },
                ItemTemplate = this.BrandItemTemplate,
            };
            Grid.SetColumn(brandList, 0);
            Grid.SetColumnSpan(brandList, 2);
            Grid.SetRow(brandList, 1);
            brandList.SetBinding(VisualElement.HeightRequestProperty,
                new Binding("BrandList.Count", converter: this.GetConverter("ListHeightRequestConverter")));
            // Hidden when ListNotEmptyConverter rejects BrandList, so an empty brand list is not
            // shown.
            brandList.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("BrandList", converter: this.GetConverter("ListNotEmptyConverter")));
            brandList.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "BrandList");
            brandGrid.Children.Add(brandList);

            bodyGrid.Children.Add(brandGrid);

            // Remaining uses and apply button
            var footerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            // The remaining-uses badge sits in the auto column, and the apply button is pushed to
            // the end of the star column.
            Grid.SetRow(footerGrid, 4);
            footerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            footerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var remainFrame = new JFrame
            {
                Margin = new Thickness(10, 5, 0, 8),
                BackgroundColor = Shared.Business.Resources.Colors.ColorGrayLight,
                CornerRadius = 2f,
                Padding = new Thickness(5, 2),
            };
            Grid.SetColumn(remainFrame, 0);

            var remainLabel = new Label
            {
                FontSize = FontDimen.Small,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            // The remaining-uses text uses the red/white converter and sits on a light-gray badge.
            remainLabel.SetBinding(Label.TextColorProperty,
                new Binding("IsApplicable", converter: this.GetConverter("ActiveRedWhiteColorConverter")));
            remainLabel.SetBinding(Label.TextProperty, "RemainUser");
            remainFrame.Content = remainLabel;
            footerGrid.Children.Add(remainFrame);

            var applyFrame = new JFrame
            {
                Padding = new Thickness(10, 5),
                Margin = new Thickness(0, 0, 10, 5),
                CornerRadius = 2f,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetColumn(applyFrame, 1);
            // The apply button appears only for applicable promotions. Its border and its text
            // both take their color from the item's TextColorPromotion.
            applyFrame.SetBinding(VisualElement.IsVisibleProperty, "IsApplicable");
            applyFrame.SetValue(JFrame.BorderWidthProperty, 2f);
            applyFrame.SetBinding(JFrame.BorderColorProperty, "TextColorPromotion");

            var tapPromotion = new TapGestureRecognizer();
            // Because the binding context here is the promotion item, TapPromotionCommand is
            // looked up on the item rather than on the page view model. Taps on a whole list row
            // go to ListViewTapCommand instead.
            tapPromotion.SetBinding(TapGestureRecognizer.CommandProperty, "TapPromotionCommand");
            applyFrame.GestureRecognizers.Add(tapPromotion);

            var applyLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = FontDimen.Small,
            };
            applyLabel.SetBinding(Label.TextColorProperty, "TextColorPromotion");
            applyLabel.SetBinding(Label.TextProperty, "StrPromotion");
            applyFrame.Content = applyLabel;
            footerGrid.Children.Add(applyFrame);

            bodyGrid.Children.Add(footerGrid);

            // The card is assembled from the inside out: the body grid goes into the body frame,
            // the frame into row 1, and the grid into the border that becomes the cell view.
            bodyFrame.Content = bodyGrid;
            mainGrid.Children.Add(bodyFrame);

            border.Content = mainGrid;
            return border;
        }

        /// <summary>
        /// A fresh DataTemplate is created on every access, and CreatePromotionItemView reads it
        /// once per card, so each card's brand list gets its own template. Each cell is a chip
        /// styled like the single BrandName chip.
        /// </summary>
        private DataTemplate BrandItemTemplate => new DataTemplate(() =>
        {
            var label = new Label
            {
                HeightRequest = 25,
                Padding = new Thickness(0),
                MaxLines = 1,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The "." path binds to the list entry itself, so each BrandList entry is shown
            // directly as the label text.
            label.SetBinding(Label.TextProperty, ".");

            var frame = new JFrame
            {
                Opacity = 0.8,
                BackgroundColor = Colors.Primary,
                CornerRadius = 8f,
                WidthRequest = 120,
                HeightRequest = 25,
                Padding = new Thickness(0),
                Content = label
            };
            // A border width of zero leaves the chip as a plain, filled, rounded box.
            frame.SetValue(JFrame.BorderWidthProperty, 0f);

            return frame;
        });
    }
}
