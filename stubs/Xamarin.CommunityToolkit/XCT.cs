// Stand-in for Xamarin.CommunityToolkit: the members the program calls.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Called at platform start so that the toolkit's assembly is kept; nothing else to set up.</summary>
        public static void Init()
        {
        }
    }
}
