/*
 * Gives the shared trip screens delivery wording. Each text of TripResource is swapped for the
 * Strings entry that speaks of an order instead of a ride. A screen given this resource shows
 * order texts without any change to its own code, such as the booking step's destination prompt
 * read through ActiveBookedStore.Resource. Every member is a plain override with no logic; the
 * base class decides when each text appears.
 */
using System.Collections.Generic;
using Shared.Business.Components.Home.Main;
using Shared.Business.Resources;

namespace Shared.Business.Components.Branch.Delivery
{
    /// <summary>The trip screens' texts for a delivery: each speaks of the order instead of the ride.</summary>
    public class TripOrderResource : TripResource
    {
        /// <summary>
        /// Each property reads its Strings entry again on every access, and nothing is cached here.
        /// </summary>
        public override string BookButtonMeetCar => Strings.BookButtonMeetCarOrder;
        public override string BookInviteUserCancel => Strings.BookInviteUserCancelOrder;
        public override string BookCarInfoDescription => Strings.BookCarInfoDescriptionOrder;
        public override string BookCarInfoDescriptionContract => Strings.BookCarInfoDescriptionContractOrder;
        public override string BookInviteDescription => Strings.BookInviteDescriptionOrder;
        public override string BookCaughtUserDescriptionContract => Strings.BookCaughtUserDescriptionContractOrder;
        public override string BookCaughtUserDescription => Strings.BookCaughtUserDescriptionOrder;
        public override string BookMeetCarConfirm => Strings.BookMeetCarConfirmOrder;
        public override string BookAlertCaughtUserNotDriverInfo => Strings.BookAlertCaughtUserNotDriverInfoOrder;
        public override string BookDoneSuccessful => Strings.BookDoneSuccessfulOrder;
        /// <summary>
        /// This is a list rather than a single string, so the done screen gets several lines of
        /// order info.
        /// </summary>
        public override List<string> BookDoneInfoSuccessful => Strings.BookDoneInfoSuccessfulOrder;
        public override string BookOperatorCancelWrong => Strings.BookOperatorCancelWrongOrder;
        public override string BookDriverCancel => Strings.BookDriverCancelOrder;
        public override string BookDriverReLoginFail => Strings.BookDriverReLoginFailOrder;
        public override string ViewCarWaitingCancel => Strings.ViewCarWaitingCancelOrder;
        public override string MissDriver => Strings.MissDriverOrder;
        /// <summary>
        /// The Strings name here has "Selected", unlike the property. Without a resource, the
        /// booking step falls back to Strings.BookSelectedAddressToBtn.
        /// </summary>
        public override string BookSelectAddressToBtn => Strings.BookSelectedAddressToBtnOrder;
        /// <summary>
        /// This uses the separate OrderCancelBtn entry, not a name ending in "Order".
        /// </summary>
        public override string BookCancelBtn => Strings.OrderCancelBtn;
        public override string EntryReasonCancel => Strings.EntryReasonCancelOrder;
    }
}
