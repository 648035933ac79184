/*
 * Code-behind for a view built on MainGrid whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverInfoFragment : Components.Home.Main.MainGrid
    {
        public DriverInfoFragment()
        {
            // Loads the XAML-declared children; named element fields stay null until this call.
            InitializeComponent();
        }
    }
}
