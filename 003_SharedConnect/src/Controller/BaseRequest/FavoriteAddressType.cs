namespace Shared.Connect.Controller.BaseRequest
{
    /// <summary>
    /// The kind of a favourite address on the server. A customer has at most one Home, Work and
    /// School; Favorite and Recent entries are as many as they save.
    /// </summary>
    public enum FavoriteAddressType
    {
        /// <summary>A place saved under a name of the customer's own.</summary>
        Favorite = 0,

        Home = 1,

        Work = 2,

        School = 3,

        /// <summary>A place the customer searched for and kept in the history.</summary>
        Recent = 4
    }
}
