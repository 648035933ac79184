using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Config;
using Shared.Core.Extender;
using Shared.Core.Utilities;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The home map page of the base edition: the map under the booking steps, which the
    /// edition's NextFragment shows one at a time.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingPageOfNewUi
    {
        public BookingPageOfNewUi()
        {
            InitializeComponent();
            // The map starts on the pickup, at the configured zoom; the steps reach it through
            // the view model's MapManager.
            var viewModel = BindingContext.CastObject<BookingPageViewModel>();
            var zoomMap = ConfigParam.GetZoomMap();
            viewModel.MapZoom = Utils.iOS ? zoomMap.iOS : zoomMap.Android;
            var map = new MapView
            {
                InitialPosition = new Position(viewModel.ActiveBooked.SrcAddress.Lat, viewModel.ActiveBooked.SrcAddress.Lng),
                InitialZoom = viewModel.MapZoom
            };
            MapContent.Content = map;
            viewModel.MapManager = map.MapManager;
        }

        /// <summary>The map fills the screen; the overlay is offset by Property.PaddingTop.</summary>
        protected override bool IsUseSafeArea() => false;
    }
}
