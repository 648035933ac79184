using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmSourceAddress1PointPage : LfContentPage
    {
        public ConfirmSourceAddress1PointPage(ConfirmAddressParams param)
        {
            InitializeComponent();
            // UpdateParam takes XMap's MapManager and listens to its camera before the page appears.
            BindingContext.CastObject<ConfirmSourceAddress1PointViewModel>().UpdateParam(param, XMap);
        }

        protected override bool IsUseSafeArea() => false;
    }
}
