namespace Shared.Connect.Constant
{
    /// <summary>Whose payment methods a booking was offered: the company's own or a partner's.</summary>
    public enum PaymentGroupTypeEnum
    {
        InSide = 1,

        Partner = 2
    }
}
