namespace Shared.Business.Storage.Bo
{
    /// <summary>The kind of a route as the server numbers it; 0 is an ordinary taxi route.</summary>
    public enum RouteType
    {
        Airport = 1
    }
}
