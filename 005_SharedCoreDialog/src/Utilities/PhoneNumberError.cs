namespace Shared.Core.Utilities
{
    /// <summary>Why PhoneNumberUtils.IsValid rejected a phone number.</summary>
    public enum PhoneNumberError
    {
        NoError,
        Empty,
        WrongFormat
    }
}
