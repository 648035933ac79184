namespace Shared.Connect.Constant
{
    /// <summary>How a card pays: from money put on it first, or on credit up to its limit.</summary>
    public enum PaidMethod
    {
        Prepaid = 1,

        Posprepaid = 2
    }
}
