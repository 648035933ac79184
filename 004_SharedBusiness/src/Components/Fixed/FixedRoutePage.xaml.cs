using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Fixed
{
    /// <summary>The fixed routes' departure times, from the menu.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FixedRoutePage : LfContentPage
    {
        public FixedRoutePage()
        {
            InitializeComponent();
        }
    }
}
