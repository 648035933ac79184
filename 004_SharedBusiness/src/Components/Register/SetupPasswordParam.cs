namespace Shared.Business.Components.Register
{
    /// <summary>What the password setup page is opened with; no flow passes anything yet.</summary>
    public class SetupPasswordParam
    {
    }
}
