namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The home map page opened over the dashboard: the same page, pushed rather than made the
    /// root, so going back from the booking leaves it for the dashboard.
    /// </summary>
    public class BookingPageOfDashBoard : BookingPageOfNewUi
    {
    }
}
