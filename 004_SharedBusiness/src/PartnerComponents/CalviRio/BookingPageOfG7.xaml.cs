/*
 * Builds a booking page whose map is created in code, and whose view model reopens the booking
 * fragment when a history rebook message arrives. InitializeComponent runs first so MapContent
 * exists before UpdateMapInfo replaces its content with a new map. UpdateMapInfo also keeps the
 * map's manager on the view model, and showing the booking fragment additionally checks for news
 * popups.
 */
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Config;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Core.Extender;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace Shared.Business.PartnerComponents.CalviRio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingPageOfG7
    {
        public BookingPageOfG7() : base()
        {
            InitializeComponent();
            BindingContext.CastObject<BookingPageOfG7ViewModel>().UpdateMapInfo(MapContent);
        }

        protected override bool IsUseSafeArea() => false;
    }

    public class BookingPageOfG7ViewModel : BookingPageViewModel
    {
        public BookingPageOfG7ViewModel() : base()
        {
            //Đăng ký lắng nghe nhận tin đặt xe từ history
            MessagingCenter.Subscribe<ScheduleOrder>(this, "BookAgainByHistory", delegate
            {
                NextFragment.ShowBookingFragment(new BookingFragmentParam(BookingFragmentByTrip.BookAgainFromHistory));
            });
        }

        public void UpdateMapInfo(ContentView contentView)
        {
            ZoomMap zoomMap = ConfigParam.GetZoomMap();
            // On iOS the zoom is the config's iOS value; on any other platform it is the Android
            // value.
            MapZoom = Utils.iOS ? zoomMap.iOS : zoomMap.Android;
            // The map opens centred on the active booking's source address.
            MapView contentMap = new MapView()
            {
                InitialPosition = new Xamarin.Forms.GoogleMaps.Position(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng),
                InitialZoom = MapZoom
            };
            contentView.Content = contentMap;
            MapManager = contentMap.MapManager;
            // Applies the config's my-location switch to the new map's manager.
            MapManager.SetMyLocationEnabled(ConfigParam.GetBookingPageConfig().IsMyLocationEnabled);
        }
        
        protected override void ShowBookingFragment()
        {
            base.ShowBookingFragment();
            CheckPopupNews();
        }
    }
}
