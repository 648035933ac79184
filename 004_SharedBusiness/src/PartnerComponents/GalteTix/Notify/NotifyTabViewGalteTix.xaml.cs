/*
 * A Grid-based notification tab view that loads its compiled XAML and passes the header-tab
 * visibility flag on to its view model.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.Notify
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotifyTabViewGalteTix : Grid
    {
        public NotifyTabViewGalteTix(bool isVisibleHeaderTab)
        {
            InitializeComponent();
            // The flag is set on the binding context after InitializeComponent, not stored on the
            // view.
            BindingContext.CastObject<NotifyTabViewGalteTixViewModel>().IsVisibleHeaderTab = isVisibleHeaderTab;
        }
    }
}
