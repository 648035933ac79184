/*
 * Wraps a Route as a selectable, image-backed dashboard item. After construction, callers chain
 * the Init methods, and each one fills display properties from Model and returns the same
 * instance. Every Init method reads Model, and InitSource reads RouteOption without a null check.
 */
using System.Linq;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using Image = Shared.Business.Resources.Images;

namespace Shared.Business.Components.Dashboard
{
    public class RoutesModel : ImageViewModel<Route>
    {
        public string RouteName { get; set; }
        public ImageSource Banner { get; set; }
        public string LoadingBanner { get; set; }

        public RoutesModel(Route route) : base(null, 500) => Model = route;

        public RoutesModel InitRouteName()
        {
            // SessionStore chooses between the Vietnamese and English names, then the result is
            // trimmed and its first character capitalized.
            RouteName = SessionStore.GetDefaultStrings(Model.RouteNameVi, Model.RouteNameEn)
                                    .Trim()
                                    .CapitalizeFirstChar();
            return this;
        }

        public RoutesModel InitActiveRoute(int activeRouteId)
        {
            IsSelected = activeRouteId == Model.RouteId;

            // A route that is not selected is dimmed to half opacity.
            Opacity = IsSelected ? 1 : 0.5;

            return this;
        }

        public RoutesModel InitSource()
        {
            // Source priority is a valid image link, then an icon name found in MapRouteIcon, then
            // the default icon. Only the default icon is tinted with the primary color.
            if (Utils.IsValidImagePath(Model.RouteOption.ImageLink))
            {
                Source = Model.RouteOption.ImageLink;
                TintColor = Color.Transparent;
            }
            else if (!string.IsNullOrWhiteSpace(Model.RouteOption.IconName))
            {
                // An icon name must match an entry exactly, so any unknown name falls through to
                // the default icon.
                if (Image.MapRouteIcon.FirstOrDefault(s => s == Model.RouteOption.IconName) is {} path
                    && !string.IsNullOrWhiteSpace(path))
                {
                    Source = Model.RouteOption.IconName;
                    TintColor = Color.Transparent;
                }
                else
                {
                    Source = Image.IcRouteDefault;
                    TintColor = Colors.Primary;
                }
            }
            else
            {
                Source = Image.IcRouteDefault;
                TintColor = Colors.Primary;
            }

            return this;
        }

        public RoutesModel InitBanner()
        {
            // The loading banner follows the route type, but an empty ImageBanner falls back to
            // the taxi banner even for airport routes.
            LoadingBanner = Model.RouteType == RouteType.Airport ? Image.IcRouteAirportBanner
                                                                 : Image.IcRouteTaxiBanner;

            Banner = !string.IsNullOrWhiteSpace(Model.RouteOption?.ImageBanner)
                     ? Model.RouteOption.ImageBanner
                     : Image.IcRouteTaxiBanner;

            return this;
        }
    }
}
