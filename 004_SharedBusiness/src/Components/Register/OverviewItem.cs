namespace Shared.Business.Components.Register
{
    /// <summary>One slide of the overview shown once after sign-in: its picture and its text.</summary>
    public class OverviewItem
    {
        public string Image { get; set; }
        public string Title { get; set; }
    }
}
