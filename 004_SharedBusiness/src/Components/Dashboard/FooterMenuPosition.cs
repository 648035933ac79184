namespace Shared.Business.Components.Dashboard
{
    /// <summary>The footer tab of the dashboard that a tab item stands in.</summary>
    public enum FooterMenuPosition
    {
        Home,
        History,
        Wallet,
        Notify,
        Account
    }
}
