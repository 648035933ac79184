namespace Shared.Data.RealmEntity
{
    /// <summary>
    /// The kind of a stored address. Search is 0, the kind a plain search stores its pick under;
    /// the values are kept in the app's files as numbers, so they stay as they are.
    /// </summary>
    public enum AddressHistoryType
    {
        Search,
        History,
        Home,
        Work,
        School,
        Office,
        Favorite,
        AutoRecent,
        Recent,
        RecentSearch,
        YourLocation,
        Funny,
        Marker,
        Company
    }
}
