namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>How BookingConfirmProcess.ActionBookCar ended, told to the step before the car view.</summary>
    public enum ActionBookCarEnum
    {
        /// <summary>The booking goes on to the car view.</summary>
        None,

        /// <summary>The trip has no fare yet; the step asks for the price again.</summary>
        NoPrice,

        Success,

        SameDirection,
    }
}
