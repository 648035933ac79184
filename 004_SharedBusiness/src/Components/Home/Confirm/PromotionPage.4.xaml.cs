using Shared.Business.Storage.Bo;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionPage : LfContentPage
    {
        /// <summary>
        /// Each access builds a new DataTemplate, so the list gets a fresh template object whenever
        /// the property is read.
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
            // Binds to the item itself, so each brand entry is expected to be a plain string.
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
            // Border width is set through the bindable property after construction and kept at
            // zero, so the frame draws no outline.
            frame.SetValue(JFrame.BorderWidthProperty, 0f);

            return frame;
        });
    }
}
