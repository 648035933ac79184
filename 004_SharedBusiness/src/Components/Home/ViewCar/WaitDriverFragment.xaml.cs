using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>The booked trip while no driver has taken it yet.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WaitDriverFragment
    {
        public WaitDriverFragment()
        {
            InitializeComponent();
        }
    }
}
