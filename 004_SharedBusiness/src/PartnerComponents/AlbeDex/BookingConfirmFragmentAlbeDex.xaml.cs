using Shared.Business.Components.Home.Main;
using Shared.Core.Controls.NavigationPage;
using Shared.Core.ExtensionMethod;
using Shared.Core.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.AlbeDex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingConfirmFragmentAlbeDex : MainGrid
    {
    }
}
