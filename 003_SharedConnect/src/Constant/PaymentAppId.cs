namespace Shared.Connect.Constant
{
    /// <summary>
    /// A way to pay a trip. NONE is 0: a booking whose method is above zero has one chosen, so the
    /// numbers must stay as they are.
    /// </summary>
    public enum PaymentAppId
    {
        NONE = 0,

        Cash = 1,

        InternalCard = 2,

        CARD_VIB = 3,

        CARD_TECOM = 4
    }
}
