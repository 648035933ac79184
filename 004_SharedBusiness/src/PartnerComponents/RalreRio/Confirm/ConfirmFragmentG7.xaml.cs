/*
 * Shows a confirm screen whose vehicle-type list uses cards built entirely in code. The
 * constructor that takes a param passes it to the view model that the XAML creates, then installs
 * the card factory. Each card binds its name, description, price, image and info tap to its own
 * list item. Its name colour and background come from a multi-binding that pairs the item with the
 * page's active vehicle type, so changing the selection recolours every card. Converters are found
 * by key, first through the page's ancestors and then in the application resources.
 */
using FFImageLoading.Forms;
using Shared.Business.Components.Home.Confirm;
using Shared.Core.Extender;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragmentG7 : Business.Components.Home.Main.MainGrid
    {
        public ConfirmFragmentG7(ConfirmFragmentParam param)
        {
            InitializeComponent();
            // InitializeComponent must run first because it supplies the BindingContext that is
            // cast and updated here.
            BindingContext.CastObject<ConfirmFragmentG7ViewModel>().UpdateParam(param);
            // The vehicle cards are built in code (LoadDataTemplate): each shows its own name and
            // fare, and its colours follow the type chosen.
            VehicleTypeList.ItemTemplate = new DataTemplate(LoadDataTemplate);
        }

        /// <summary>
        /// This constructor applies no param and leaves the list's ItemTemplate unassigned.
        /// </summary>
        public ConfirmFragmentG7()
        {
            InitializeComponent();
        }

        public override void Dispose()
        {
            base.Dispose();
            // This clears the page's hold on the view model, and children that inherit the context
            // lose it too.
            BindingContext = null;
        }

        /// <summary>
        /// The DataTemplate calls this for each card it creates, and each call returns a new view
        /// tree, so cards share no views. The result overlays a bordered card (name, description,
        /// info icon, price) with a 56x56 image.
        /// </summary>
        private object LoadDataTemplate()
        {
            var vehicleNameLabel = new Label
            {
                FontSize = FontDimen.SmallPlus,
                MaxLines = 2,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(vehicleNameLabel, 0);
            Grid.SetColumn(vehicleNameLabel, 0);
            vehicleNameLabel.SetBinding(Label.TextProperty, "VehicleName");
            // The colour depends on both this item and the active type, so it cannot be a plain
            // binding.
            vehicleNameLabel.SetBinding(Label.TextColorProperty, CreateActiveVehicleTypeBinding("VehicleTypeTextColorConverter"));

            var descriptionLabel = new Label
            {
                TextColor = Color.Black,
                Opacity = 0.6,
                FontSize = 11,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(descriptionLabel, 1);
            Grid.SetColumn(descriptionLabel, 0);
            // The description spans both header columns, so it can run under the info icon's
            // column.
            Grid.SetColumnSpan(descriptionLabel, 2);
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            var infoTap = new TapGestureRecognizer();
            // The path resolves against the item, so each card's tap runs its own IconViewModel
            // command.
            infoTap.SetBinding(TapGestureRecognizer.CommandProperty, "IconViewModel.Command");

            var infoIcon = new JIcon
            {
                FontFamily = FontFamilyCore.FontAwesome5Solid,
                TextIcon = "\uF05A",
                TextColor = Colors.Primary,
                FontSize = 16,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            var infoLayout = new StackLayout();
            Grid.SetRow(infoLayout, 0);
            Grid.SetColumn(infoLayout, 1);
            // Because the tap is attached to the wrapping layout, a touch anywhere in it runs the
            // command.
            infoLayout.GestureRecognizers.Add(infoTap);
            infoLayout.Children.Add(infoIcon);

            // The name takes column 0, which is star-sized, and the icon takes column 1, sized to
            // its content. The description fills row 1.
            var headerGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Children = { vehicleNameLabel, descriptionLabel, infoLayout }
            };

            // The -10 top margin pulls the price up toward the header.
            var priceLabel = new Label
            {
                Margin = new Thickness(0, -10, 0, 0),
                FontSize = FontDimen.Medium,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.Primary,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetColumn(priceLabel, 0);
            // If the converter key is not found, FindResource returns null, `as` yields a null
            // converter, and the raw text is shown.
            priceLabel.SetBinding(Label.TextProperty,
                new Binding("PriceEstimate.Text", converter: FindResource("NoMoneyToEmptyConverter") as IValueConverter));

            var priceGrid = new Grid
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Children = { priceLabel }
            };
            Grid.SetRow(priceGrid, 1);

            // The shadow is enabled only when the runtime platform is Android.
            var vehicleBorder = new SfBorder
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = new Thickness(12),
                Padding = new Thickness(4),
                Margin = new Thickness(0, 0, 8, 0),
                HasShadow = Device.RuntimePlatform == Device.Android,
                ShadowColor = Color.LightGray,
                BorderColor = Color.LightGray,
                BorderWidth = 0.5,
                Content = new StackLayout
                {
                    Children = { headerGrid, priceGrid }
                }
            };
            // The background follows the active type in the same way as the name colour.
            vehicleBorder.SetBinding(SfBorder.BackgroundColorProperty, CreateActiveVehicleTypeBinding("VehicleTypeBgColorConverter"));

            // DownsampleToViewSize decodes the image near its 56x56 request rather than at full
            // size.
            var vehicleImage = new CachedImageExtend
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                DownsampleToViewSize = true,
                WidthRequest = 56,
                HeightRequest = 56
            };
            vehicleImage.SetBinding(CachedImage.SourceProperty, "VehicleImage");
            vehicleImage.SetBinding(CachedImageExtend.TintColorProperty, "TintColor");
            vehicleImage.SetBinding(CachedImage.ErrorCommandProperty, "ErrorCommand");

            var imageLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 8, -10),
                Padding = new Thickness(0),
                Children = { vehicleImage }
            };
            Grid.SetRow(imageLayout, 0);

            // Neither child is given a row or column beyond 0, so both share one cell. The image
            // layout is added later, so it draws over the border, pushed to the end on both axes.
            var vehicleLayout = new Grid
            {
                Padding = new Thickness(0),
                Children = { vehicleBorder, imageLayout }
            };

            return vehicleLayout;
        }

        /// <summary>
        /// "." supplies the card's item. The second binding uses the page as its source, so its
        /// path resolves on the page's view model rather than on the item. The converter receives
        /// [item, active type] in that order and runs again for every card when the active type
        /// changes. A missing key gives a null converter.
        /// </summary>
        private MultiBinding CreateActiveVehicleTypeBinding(string converterKey)
        {
            return new MultiBinding
            {
                Converter = FindResource(converterKey) as IMultiValueConverter,
                Bindings =
                {
                    new Binding("."),
                    new Binding("BindingContext.ConfirmBookingProperty.ActiveVehicleTypeModel", source: this)
                }
            };
        }

        /// <summary>
        /// The walk goes up the Parent chain from this page. The first VisualElement whose
        /// Resources holds the key wins, so a key defined on the page shadows the same key defined
        /// on an ancestor or the app.
        /// </summary>
        private object FindResource(string key)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out var value))
                    return value;
            }

            // The application is checked only after every ancestor misses. Application.Current is
            // tested for null before it is used.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
