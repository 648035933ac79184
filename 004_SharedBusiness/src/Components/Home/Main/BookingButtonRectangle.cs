/*
 * A bold, white-on-primary button 48 high that differs from BookingButtonView only in its square
 * corners (radius 0 rather than 24).
 */
using Xamarin.Forms;
using Colors = Shared.Core.Resources.Colors;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The booking step's book button, square-cornered across the panel (SessionOption.IsBookingRectangle).</summary>
    public class BookingButtonRectangle : Button
    {
        public BookingButtonRectangle()
        {
            CornerRadius = 0;
            HeightRequest = 48;
            TextColor = Color.White;
            FontAttributes = FontAttributes.Bold;
            BackgroundColor = Colors.Primary;
        }
    }
}
