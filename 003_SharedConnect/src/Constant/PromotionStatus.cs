namespace Shared.Connect.Constant
{
    /// <summary>
    /// The server's verdict on a promotion code and a booking. Error means the customer is not
    /// registered; Invalid covers an unknown, expired or used-up code, or one for another company,
    /// with the reason in the reply's message.
    /// </summary>
    public enum PromotionStatus
    {
        Success = 0,

        Error = 1,

        Invalid = 2,

        OutOffWorkTime = 3,

        NotAssociateCardWithAccount = 4,

        NotMoneyToPayOrder = 5
    }
}
