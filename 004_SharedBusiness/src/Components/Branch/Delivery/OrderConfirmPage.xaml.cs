/*
 * Gives the delivery's confirm step its page. The constructor keeps the step's param and fills the
 * pickup and drop-off labels from the session's active booking.
 */
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Storage;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Branch.Delivery
{
    /// <summary>The delivery's confirm step, as a page: the order's pickup and drop-off.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderConfirmPage
    {
        public OrderConfirmPage(ConfirmFragmentParam param)
        {
            InitializeComponent();
            Param = param;
            var activeBooked = SessionStore.ActiveBooked;
            SrcAddressLabel.Text = activeBooked.SrcAddress.FormattedAddress;
            // The drop-off may be missing, and then the label gets null. The pickup is read
            // without a check, so the booking must already have one.
            DstAddressLabel.Text = activeBooked.DstAddress?.FormattedAddress;
        }

        public ConfirmFragmentParam Param { get; }
    }
}
