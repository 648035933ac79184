using System.Collections.Generic;

namespace Shared.Business.Resources
{
    /// <summary>The app's pictures, by their Android drawable name.</summary>
    public class Images
    {
        public const string IcMarkerStart = "ic_marker_start.png";
        public const string IcMarkerEnd = "ic_marker_end.png";
        /// <summary>The second stop's marker.</summary>
        public const string IcMarkerEnd1 = "ic_marker_end_1.png";
        public const string IcMapConfirm = "ic_map_confirm.png";
        public const string IcUserMenu = "ic_user_menu.png";
        public const string LogoAbout = "logo_about.png";
        public const string IcRouteDefault = "ic_route_default.png";
        public const string IcRouteTaxiBanner = "ic_route_taxi_banner.png";
        public const string IcRouteAirportBanner = "ic_route_airport_banner.png";

        /// <summary>The route icons the app carries; a route naming another icon gets IcRouteDefault.</summary>
        public static IEnumerable<string> MapRouteIcon { get; } = new[]
        {
            "ic_route_taxi.png",
            "ic_route_airport.png",
            "ic_route_limousine.png"
        };
    }
}
