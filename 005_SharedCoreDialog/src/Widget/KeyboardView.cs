using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// The Grid of a form that the soft keyboard must not cover; the platform resizes the window
    /// above the keyboard, so on its own it lays out as a Grid.
    /// </summary>
    public class KeyboardView : Grid
    {
    }
}
