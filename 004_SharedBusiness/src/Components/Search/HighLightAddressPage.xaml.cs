using System.Linq;
using Shared.Business.Components.HighlightLocation;
using Shared.Business.Models;
using Shared.Business.Storage.Dao;
using Shared.Core.Widget;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Search
{
    /// <summary>
    /// The well-known places of the reference data (HighLightAddressDao); a tapped place leaves
    /// the page and the search page that opened it, as a typed pick does, and goes to the
    /// caller's HandleAddress.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HighLightAddressPage : LfContentPage
    {
        private readonly SearchAddressPageParams _param;

        public HighLightAddressPage(SearchAddressPageParams param)
        {
            InitializeComponent();
            _param = param;
            var places = HighLightAddressDao.All()?.Select(DashboardHighLight.Map).ToList();
            PlacesList.ItemsSource = places;
            EmptyLabel.IsVisible = places == null || places.Count == 0;
        }

        private async void PlacesList_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e.ItemData is DashboardHighLight place))
            {
                return;
            }

            await PageMap.GoBack();
            PageMap.Back();
            _param.HandleAddress?.Invoke(new BaAddress
            {
                Name = place.Name,
                FormattedAddress = string.IsNullOrWhiteSpace(place.Address) ? place.Name : place.Address,
                Lat = place.Lat,
                Lng = place.Lng
            }, _param.SearchText);
        }
    }
}
