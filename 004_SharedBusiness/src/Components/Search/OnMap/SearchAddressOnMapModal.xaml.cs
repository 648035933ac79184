/*
 * A full-page modal for picking an address on a map. The constructor hands the caller's search
 * parameters and the page's map to the view model that the XAML creates as the page's
 * BindingContext.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Search.OnMap
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchAddressOnMapModal : LfContentPage
    {
        public SearchAddressOnMapModal(SearchAddressPageParams param)
        {
            InitializeComponent();
            // UpdateParam takes the map's MapManager, which the view model's OnCreateView uses.
            BindingContext.CastObject<SearchAddressOnMapModalViewModel>().UpdateParam(param, XMap);
        }

        protected override bool IsUseSafeArea() => false;
    }
}
