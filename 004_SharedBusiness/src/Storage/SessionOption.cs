namespace Shared.Business.Storage
{
    /// <summary>Choices an edition makes for its screens.</summary>
    public class SessionOption
    {
        /// <summary>The booking button is a rectangle rather than the round one.</summary>
        public bool IsBookingRectangle { get; set; }
    }
}
