using Xamarin.Forms;
using Colors = Shared.Core.Resources.Colors;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The booking step's book button, rounded; its Text and Command come from the step.</summary>
    public class BookingButtonView : Button
    {
        public BookingButtonView()
        {
            CornerRadius = 24;
            HeightRequest = 48;
            TextColor = Color.White;
            FontAttributes = FontAttributes.Bold;
            BackgroundColor = Colors.Primary;
        }
    }
}
