using Rg.Plugins.Popup.Services;
using Shared.Business.Components.Home.Main;
using Shared.Business.Helper;
using Shared.Business.Models;
using Shared.Business.Models.Promotion;
using Shared.Business.Resources;
using Shared.Business.ViewModels.Partners;
using Shared.Core;
using Shared.Core.Utils;
using Shared.Data.Models;
using Shared.Data.Models.CreateBooking;
using Shared.Data.Models.Misc;
using Shared.Data.ViewModels.Partners;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragmentG7 : MainGrid
    {
        public ConfirmFragmentG7()
        {
            // This also builds the view model declared in the XAML as the binding context.
            InitializeComponent();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Clearing the binding context detaches every binding in the panel from the view model
            // that the XAML creates, so that view model is no longer held by this view.
            BindingContext = null;
        }
    }
}
