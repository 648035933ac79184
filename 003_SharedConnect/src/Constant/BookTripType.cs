namespace Shared.Connect.Constant
{
    /// <summary>
    /// The values are not contiguous, with 8 after 4; keep them numerically fixed, since enums
    /// serialize as numbers by default.
    /// </summary>
    public enum BookTripType
    {
        Normal = 0,
        
        Return = 1,
        
        Long = 2,
        
        Contact = 3,
        
        Fast = 4,
        
        MoneyByApp = 8,

        /// <summary>A trip booked by a call at home: its fare is shown as a price, not an estimate.</summary>
        BookCallAtHome = 9,

        /// <summary>A fast booking: a pickup only, no destination and no price check.</summary>
        Hi = 10,

        /// <summary>A trip at the fixed price the app quoted.</summary>
        FIXED_PRICE_APP = 11,
    }
}
