using System;

namespace Shared.Business.Components.MemberCard.PinCode
{
    /// <summary>The card whose payment PIN changes, its current PIN, and who hears the new PIN.</summary>
    public class ChangePinParam
    {
        public string Serial { get; set; }

        public string CurrentPin { get; set; }

        /// <summary>Gets the new PIN once the server has set it.</summary>
        public Action<string> Callback { get; set; }
    }
}
