namespace Shared.Connect.Constant
{
    /// <summary>
    /// Why the app asks for a fare and a promotion check. UnUse and Cancel drop the code: the fare
    /// comes back without a discount; the others apply the code when there is one.
    /// </summary>
    public enum PromotionActionType
    {
        None = 0,

        Booking = 1,

        Promotion = 2,

        Get = 3,

        Use = 4,

        UnUse = 5,

        Cancel = 6,

        CheckCoupon = 7,

        CheckPriceAndSaleOffCodeAPI = 8
    }
}
