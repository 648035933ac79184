namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>How the confirm step was reached.</summary>
    public class ConfirmFragmentParam
    {
        /// <summary>Back from the confirm step leaves the booking page for the dashboard under it.</summary>
        public bool BackToDashboard { get; set; }
    }
}
