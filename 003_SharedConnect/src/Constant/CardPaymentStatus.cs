namespace Shared.Connect.Constant
{
    /// <summary>
    /// The state of a member card, or the outcome of a card check, as the server reports it. Ok
    /// answers a request (a receiver check, a PIN change), Success a card that can be used,
    /// CardPaymentSuccessfully a card that can pay the scanned trip.
    /// </summary>
    public enum CardPaymentStatus
    {
        Ok = 1,

        Success = 2,

        CardPaymentSuccessfully = 3,

        Suitable = 4,

        NotAvailable = 5,

        CardNotExist = 6,

        CardNotActive = 7,

        CardLocked = 8,

        ExpiredCard = 9,

        CardNotAssociateWithApp = 10,

        LinkCardAfterLink = 11
    }
}
