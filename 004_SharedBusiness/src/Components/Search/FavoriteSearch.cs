namespace Shared.Business.Components.Search
{
    /// <summary>
    /// The favourite slot a search fills: None for a plain pickup or destination search, else the
    /// Home, Work or School slot. Some callers name it FavoriteSearchAddress.
    /// </summary>
    public enum FavoriteSearch
    {
        None,
        Home,
        Work,
        School
    }
}
