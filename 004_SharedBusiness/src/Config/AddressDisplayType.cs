namespace Shared.Business.Config
{
    /// <summary>How an address is written in the lists: in full or its short form.</summary>
    public enum AddressDisplayType
    {
        Full,
        Short
    }
}
