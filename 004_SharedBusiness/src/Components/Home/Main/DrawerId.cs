namespace Shared.Business.Components.Home.Main
{
    /// <summary>The side-menu entries, in the order the sorting menus show them.</summary>
    public enum DrawerId
    {
        Booking,
        FixRoute,
        FixContact,
        FixTruck,
        History,
        Promotion,
        Article,
        Help,
        FeedBack,
        About,
        ServiceSupport,
        Card,
        Language,
        Logout
    }
}
