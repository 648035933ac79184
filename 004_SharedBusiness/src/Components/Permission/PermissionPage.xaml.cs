using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Permission
{
    /// <summary>The location permission screen, the new root after sign-in or the overview.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PermissionPage : LfContentPage
    {
        public PermissionPage()
        {
            InitializeComponent();
        }
    }
}
