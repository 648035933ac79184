using Shared.Core.Dependency;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The layout values of the home page.</summary>
    public class BookingPageProperty
    {
        /// <summary>The map runs under the status bar, so the overlay starts below it.</summary>
        public Thickness PaddingTop { get; } = new Thickness(0, NativeHelperService.Current.GetSafeAreaInset().Top, 0, 0);
    }
}
