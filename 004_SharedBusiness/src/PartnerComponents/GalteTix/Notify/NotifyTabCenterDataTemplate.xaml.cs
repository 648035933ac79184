/*
 * Code-behind for a XAML-defined data template; the constructor loads the compiled XAML markup
 * through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.Notify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotifyTabCenterDataTemplate : DataTemplate
    {
        public NotifyTabCenterDataTemplate()
        {
            InitializeComponent();
        }
    }
}
