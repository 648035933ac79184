namespace Shared.Connect.Constant
{
    /// <summary>Whether a promotion can still be used: not yet used up and not past its end.</summary>
    public enum StateDiscount
    {
        Applicable = 0,

        Used = 1,

        Expired = 2
    }
}
