using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The colours of an entry; the active one (Booking) sets them, the others keep the defaults.</summary>
    public partial class NavigationItem
    {
        public Color TextColor { get; set; }
        public Color BackGroundColor { get; set; }
    }
}
