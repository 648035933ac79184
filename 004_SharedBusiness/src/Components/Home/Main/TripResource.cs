/*
 * Supplies the texts shown during a trip. Each text is a virtual property that reads the shared
 * Strings resource on every access. NextRoute installs an instance in
 * SessionStore.ActiveBooked.Resource, so a subclass that overrides a property changes that text
 * for the flow using it, while other texts keep these defaults.
 */
using System.Collections.Generic;
using Shared.Business.Resources;

namespace Shared.Business.Components.Home.Main
{
    public class TripResource
    {
        public virtual string BookButtonMeetCar => Strings.BookButtonMeetCar;
        public virtual string BookInviteUserCancel => Strings.BookInviteUserCancel;
        public virtual string BookCarInfoDescription => Strings.BookCarInfoDescription;
        public virtual string BookCarInfoDescriptionContract => Strings.BookCarInfoDescriptionContract;
        public virtual string BookInviteDescription => Strings.BookInviteDescription;
        public virtual string BookCaughtUserDescriptionContract => Strings.BookCaughtUserDescriptionContract;
        public virtual string BookCaughtUserDescription => Strings.BookCaughtUserDescription;

        public virtual string BookMeetCarConfirm => Strings.BookMeetCarConfirm;
        public virtual string BookAlertCaughtUserNotDriverInfo => Strings.BookAlertCaughtUserNotDriverInfo;
        public virtual string BookDoneSuccessful => Strings.BookDoneSuccessful;
        /// <summary>
        /// The only member that returns a list of strings rather than a single string.
        /// </summary>
        public virtual List<string> BookDoneInfoSuccessful => Strings.BookDoneInfoSuccessful;
        public virtual string BookOperatorCancelWrong => Strings.BookOperatorCancelWrong;
        public virtual string BookDriverCancel => Strings.BookDriverCancel;
        public virtual string BookDriverReLoginFail => Strings.BookDriverReLoginFail;
        public virtual string ViewCarWaitingCancel => Strings.ViewCarWaitingCancel;
        public virtual string MissDriver => Strings.MissDriver;
        /// <summary>
        /// Reads Strings.BookSelectedAddressToBtn, whose name differs from this property's name.
        /// </summary>
        public virtual string BookSelectAddressToBtn => Strings.BookSelectedAddressToBtn;
        public virtual string BookCancelBtn => Strings.BookCancelBtn;
        public virtual string EntryReasonCancel => Strings.EntryReasonCancel;
    }
}
