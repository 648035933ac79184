/*
 * Adds a backing field for an icon colour to the on-map view model.
 */
using Xamarin.Forms;

namespace Shared.Business.Components.Search.OnMap
{
    public partial class SearchAddressOnMapModalViewModel
    {
        private Color _iconColor;
    }
}
