namespace Shared.Connect.Constant
{
    /// <summary>How a promotion's Money reads: an amount in VND, or a percent of the fare.</summary>
    public enum PromoteType
    {
        Money = 0,

        Percent = 1
    }
}
