/*
 * Shows a booking confirm step whose vehicle type list uses cards built in code rather than in
 * XAML. The constructor loads the XAML, passes the param to the view model that the XAML created,
 * and then sets LoadDataTemplate as the list's item template. Each card binds to its own vehicle
 * type item for name, prices, image and icon command. It also reaches the page's view model
 * through the element named "MainGrid" to get ConfirmBookingProperty.ActiveVehicleTypeModel.
 * Converters and other resources are looked up through GetResource, which tries the page's
 * resources before the application's.
 */
namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    using Connect;
    using Data;
    using FFImageLoading.Forms;
    using Newtonsoft.Json;
    using Shared.Business.Components.Home.Confirm;
    using Shared.Business.Components.Home.Main;
    using Shared.Core.Extender;
    using Shared.Core.Resources;
    using Shared.Core.Widget;
    using Syncfusion.XForms.Border;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragmentG7V3 : MainGrid
    {
        /// <summary>
        /// The view model comes from the XAML; a missing param is a confirm step reached from
        /// the booking step, which goes back to it.
        /// </summary>
        public ConfirmFragmentG7V3(ConfirmFragmentParam param)
        {
            InitializeComponent();
            // The view model exists only once InitializeComponent has loaded the XAML, so this
            // call has to come after it.
            BindingContext.CastObject<ConfirmFragmentG7V3ViewModel>().UpdateParam(param ?? new ConfirmFragmentParam());
            // The vehicle cards are built in code (LoadDataTemplate).
            VehicleTypeList.ItemTemplate = new DataTemplate(LoadDataTemplate);
        }

        private void __InitComponentRuntime()
        {
            // Loads the XAML at runtime and then looks up the element named "MainGrid" by name,
            // the same name the card bindings use as their source.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConfirmFragmentG7V3));
            MainGrid = this.FindByName<MainGrid>("MainGrid");
        }

        /// <summary>
        /// The DataTemplate calls this factory for each card it needs, so every call builds a new
        /// tree. The item becomes the tree's BindingContext. The outer grid holds the bordered card
        /// and the vehicle image in the same cell, with the image added last so it draws on top.
        /// </summary>
        private object LoadDataTemplate()
        {
            Grid grid = new Grid();

            // The right margin of 8 keeps neighbouring cards apart, and the shadow is drawn only
            // on Android.
            SfBorder sfBorder = new SfBorder()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = new Thickness(12),
                Padding = new Thickness(4),
                Margin = new Thickness(0, 0, 8, 0),
                HasShadow = Device.RuntimePlatform == Device.Android,
                ShadowColor = Color.LightGray,
                BorderColor = Color.LightGray,
                BorderWidth = 0.5
            };

            // The card's BindingContext is its own item, so the second binding takes the page's
            // view model through the "MainGrid" element. The converter receives both the item and
            // the active vehicle type, so the background can differ for the active card.
            sfBorder.SetBinding(SfBorder.BackgroundColorProperty, new MultiBinding
            {
                Converter = (IMultiValueConverter)GetResource("VehicleTypeBgColorConverter"),
                Bindings =
                {
                    new Binding("."),
                    new Binding("BindingContext.ConfirmBookingProperty.ActiveVehicleTypeModel", source: FindByName("MainGrid"))
                }
            });

            // The star column gives the name all the width the auto-sized icon column leaves, so a
            // long name wraps to two lines and is then cut off with an ellipsis.
            grid.RowSpacing = 0;
            grid.ColumnSpacing = 0;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            Label lblVehicleName = new Label
            {
                FontSize = Shared.Core.Resources.FontDimen.SmallPlus,
                MaxLines = 2,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            Grid.SetRow(lblVehicleName, 0);
            Grid.SetColumn(lblVehicleName, 0);
            lblVehicleName.SetBinding(Label.TextProperty, "VehicleName");
            // The text colour follows the same item and active type pair as the background, under
            // a separate converter.
            lblVehicleName.SetBinding(Label.TextColorProperty, new MultiBinding
            {
                Converter = (IMultiValueConverter)GetResource("VehicleTypeTextColorConverter"),
                Bindings =
                {
                    new Binding("."),
                    new Binding("BindingContext.ConfirmBookingProperty.ActiveVehicleTypeModel", source: FindByName("MainGrid"))
                }
            });

            grid.Children.Add(lblVehicleName);

            TapGestureRecognizer iconTapGestureRecognizer = new TapGestureRecognizer();
            // The recognizer is attached to the StackLayout around the icon, so a tap anywhere in
            // that column runs the item's IconViewModel.Command.
            iconTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "IconViewModel.Command");

            StackLayout stackLayout = new StackLayout
            {
                GestureRecognizers = {
                    iconTapGestureRecognizer,
                },
                Children = {
                    new JIcon
                    {
                        FontFamily = FontFamilyCore.FontAwesome5Solid,
                        TextIcon ="\uF05A",
                        TextColor = Shared.Core.Resources.Colors.Primary,
                        FontSize = 16,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    }
                }
            };

            Grid.SetRow(stackLayout, 0);
            Grid.SetColumn(stackLayout, 1);

            grid.Children.Add(stackLayout);

            StackLayout cardContent = new StackLayout
            {
                Children =
                {
                    grid,
                }
            };

            // EndAndExpand pushes the price block to the bottom of the card content.
            Grid priceGrid = new Grid
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                RowDefinitions =
                {
                    new RowDefinition{Height = GridLength.Auto},
                    new RowDefinition {Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto  }
                }
            };

            Label lblOriginPrice = new Label
            {
                TextDecorations = TextDecorations.Strikethrough,
                FontSize = Shared.Core.Resources.FontDimen.Small,
                FontAttributes = FontAttributes.Italic,
                TextColor = Shared.Business.Resources.Colors.TextColorGray
            };

            Grid.SetRow(lblOriginPrice, 0);
            Grid.SetColumn(lblOriginPrice, 0);
            // The struck-through original price gets its visibility from the
            // StringNotEmptyConverter resource applied to OriginPrice, and its text from
            // OriginPrice itself.
            lblOriginPrice.SetBinding(VisualElement.IsVisibleProperty, new Binding("OriginPrice", converter: (IValueConverter)GetResource("StringNotEmptyConverter")));
            lblOriginPrice.SetBinding(Label.TextProperty, "OriginPrice");

            priceGrid.Children.Add(lblOriginPrice);

            Label lblPriceEstimate = new Label
            {
                FontSize = Shared.Core.Resources.FontDimen.Medium,
                FontAttributes = FontAttributes.Bold,
                TextColor = Shared.Core.Resources.Colors.Primary,
                VerticalOptions = LayoutOptions.StartAndExpand,
            };

            Grid.SetRow(lblPriceEstimate, 1);
            Grid.SetColumn(lblPriceEstimate, 0);
            lblPriceEstimate.SetBinding(Label.TextProperty, "PriceEstimate.Text");

            priceGrid.Children.Add(lblPriceEstimate);
            cardContent.Children.Add(priceGrid);
            sfBorder.Content = cardContent;

            Grid vehicleLayout = new Grid()
            {
                Padding = new Thickness(0),
            };

            vehicleLayout.Children.Add(sfBorder);

            // The bottom margin of -10 lets the image hang 10 units below the card's lower edge.
            // The right margin of 8 matches the border's right margin, so the image lines up with
            // the card's edge and not with the gap between cards.
            StackLayout imageStackLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 8, -10),
                Padding = new Thickness(0)
            };

            Grid.SetRow(imageStackLayout, 0);

            // With a 56 by 56 request and DownsampleToViewSize, the image is decoded at view size
            // rather than at full size. ErrorCommand is bound to the item, so a failed load is
            // handled by the item.
            CachedImageExtend cachedImageExtend = new CachedImageExtend
            {
                DownsampleToViewSize = true,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 56,
                HeightRequest = 56
            };

            cachedImageExtend.SetBinding(CachedImage.SourceProperty, "VehicleImage");
            cachedImageExtend.SetBinding(CachedImageExtend.TintColorProperty, "TintColor");
            cachedImageExtend.SetBinding(CachedImage.ErrorCommandProperty, "ErrorCommand");

            imageStackLayout.Children.Add(cachedImageExtend);
            vehicleLayout.Children.Add(imageStackLayout);

            return vehicleLayout;
        }

        /// <summary>
        /// A key in the page's own Resources takes priority over the application dictionary. If
        /// both lack the key, the ResourceDictionary indexer throws KeyNotFoundException. The
        /// callers cast the result, so a resource of the wrong type fails when the card is built.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
