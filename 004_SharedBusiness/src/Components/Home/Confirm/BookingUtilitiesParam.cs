using System;

namespace Shared.Business.Components.Home.Confirm
{
    public class BookingUtilitiesParam
    {
        /// <summary>Gets the note written for the driver.</summary>
        public Action<string> AcceptNote { get; set; }
    }
}
