namespace Shared.Business.Storage.Constant
{
    /// <summary>The screens a booking view can open on.</summary>
    public enum FragmentMap
    {
        /// <summary>The order confirmation of a delivery.</summary>
        ConfirmOrder
    }
}
