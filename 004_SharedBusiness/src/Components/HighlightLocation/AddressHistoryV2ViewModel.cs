/*
 * Adds a backing field for a star colour to the address history view model.
 */
using Xamarin.Forms;

namespace Shared.Business.Components.HighlightLocation
{
    public partial class AddressHistoryV2ViewModel
    {
        private Color _starColor;
    }
}
