namespace Shared.Business.Storage.Constant
{
    /// <summary>Things done once in a session (SessionStore.SetState / IsState).</summary>
    public enum StoreState
    {
        /// <summary>The favourite addresses were synced with the server.</summary>
        BookingSyncAddress
    }
}
