using System;

namespace Shared.Business.Components.MemberCard.PinCode
{
    /// <summary>The card and its payment PIN to show; ChangePinCallback hears a PIN changed from there.</summary>
    public class ShowPinParam
    {
        public string Serial { get; set; }

        public string PinCode { get; set; }

        public Action<string> ChangePinCallback { get; set; }
    }
}
