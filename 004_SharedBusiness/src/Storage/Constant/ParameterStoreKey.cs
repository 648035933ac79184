namespace Shared.Business.Storage.Constant
{
    /// <summary>The keys of ParameterStore.</summary>
    public enum ParameterStoreKey
    {
        /// <summary>The screen the booking view opens on (a FragmentMap).</summary>
        FragmentBookingView
    }
}
