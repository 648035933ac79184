using Shared.Core.MVVM;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Resources
{
    /// <summary>The edition's fixed choices; each logo read gives a new view model for its page.</summary>
    public static class Constants
    {
        /// <summary>Where a map opens when no address or position is known: Hoan Kiem, Ha Noi.</summary>
        public static Position DefaultLocation { get; } = new Position(21.0288, 105.8525);

        /// <summary>The map's centre markers take the start or end colour.</summary>
        public static bool IsMarkerTintColor { get; } = true;

        public static ImageViewModel SignInLogo => new ImageViewModel
        {
            Source = Core.Resources.Images.IcAboutLogo,
            WidthRequest = 120,
            HeightRequest = 120
        };

        public static ImageViewModel DashboardLogo => new ImageViewModel
        {
            Source = Core.Resources.Images.IcAboutLogo,
            HeightRequest = 40
        };
    }
}
