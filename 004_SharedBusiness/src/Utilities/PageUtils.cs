using System.Linq;
using Xamarin.Forms;

namespace Shared.Business.Utilities
{
    public static class PageUtils
    {
        /// <summary>Takes the page under the top one out of the navigation stack, so going back skips it.</summary>
        public static void RemovePreviousPage()
        {
            var stack = PageMap.Navigation.NavigationStack;
            if (stack.Count < 2) return;
            PageMap.Navigation.RemovePage(stack[stack.Count - 2]);
        }
    }
}
