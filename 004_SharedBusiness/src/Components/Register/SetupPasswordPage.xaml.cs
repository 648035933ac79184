using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    /// <summary>The password setup step; no flow passes it anything yet.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetupPasswordPage : LfContentPage
    {
        public SetupPasswordPage(SetupPasswordParam param)
        {
            InitializeComponent();
        }
    }
}
