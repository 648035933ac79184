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
    }
}
