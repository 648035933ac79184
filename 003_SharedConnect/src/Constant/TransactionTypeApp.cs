namespace Shared.Connect.Constant
{
    /// <summary>The kind of a card transaction in the payment history.</summary>
    public enum TransactionTypeApp
    {
        /// <summary>A trip paid with the card.</summary>
        Minus = 1,

        /// <summary>Money put on the card.</summary>
        Plus = 2,

        /// <summary>Bonus points turned into money.</summary>
        Exchange = 3,

        /// <summary>Money given to another card.</summary>
        Gift = 4,

        ReceiveGiftMoney = 5,

        /// <summary>A payment taken back.</summary>
        Cancel = 6,

        /// <summary>Money put on the promotion account.</summary>
        TopUpPromotion = 7
    }
}
