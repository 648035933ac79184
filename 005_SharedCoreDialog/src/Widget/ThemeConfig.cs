namespace Shared.Core.Widget
{
    /// <summary>The look of the home screen that the server's config picks.</summary>
    public enum ThemeConfig
    {
        NewUi,
        Dashboard
    }
}
