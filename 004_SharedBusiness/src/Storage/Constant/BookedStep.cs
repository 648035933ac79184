namespace Shared.Business.Storage.Constant
{
    /// <summary>Where the active booking stands.</summary>
    public enum BookedStep
    {
        /// <summary>Not booked yet.</summary>
        None,

        /// <summary>Booked: the car view has taken over.</summary>
        Start
    }
}
