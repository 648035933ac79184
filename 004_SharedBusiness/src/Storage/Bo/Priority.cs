namespace Shared.Business.Storage.Bo
{
    /// <summary>How a booking is dispatched; a booking is Normal unless a step says otherwise.</summary>
    public enum Priority
    {
        Normal,
        None
    }
}
