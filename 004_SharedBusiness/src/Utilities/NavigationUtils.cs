namespace Shared.Business.Utilities
{
    public static class NavigationUtils
    {
        /// <summary>Closes the page on top of the navigation.</summary>
        public static void Back()
        {
            PageMap.Back();
        }
    }
}
