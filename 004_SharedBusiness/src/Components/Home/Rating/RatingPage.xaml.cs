/*
 * Code-behind for a compiled XAML view deriving from Main.MainGrid, only loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Rating
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RatingPage : Main.MainGrid
    {
        public RatingPage()
        {
            // Must run before any element named in the XAML is accessed.
            InitializeComponent();
        }
    }
}
