namespace Shared.Core.Widget.datepicker
{
    /// <summary>How the date picker shows.</summary>
    public enum PickerMode
    {
        /// <summary>Hidden until Show, then over the page until OK or cancel.</summary>
        Dialog
    }
}
