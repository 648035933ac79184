namespace Shared.Business.Components.Search
{
    /// <summary>
    /// Which address of the trip a search is for: the pickup (From) or a destination (To). Some
    /// callers name it AddressSource.
    /// </summary>
    public enum SourceSearch
    {
        From,
        To
    }
}
