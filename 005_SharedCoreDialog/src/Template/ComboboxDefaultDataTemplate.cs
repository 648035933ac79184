/*
 * Builds the unselected row view in code: a centred small label in the body colour, bound to the
 * Name of the row's binding context.
 */
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Template
{
    /// <summary>A row of a combo box's list: the item's Name.</summary>
    public class ComboboxDefaultDataTemplate : ContentView
    {
        public ComboboxDefaultDataTemplate()
        {
            // Eight units of padding left and right, none at the top and bottom.
            Padding = new Thickness(8, 0);
            var name = new Label
            {
                FontSize = FontDimen.Small,
                TextColor = Colors.TextColor,
                VerticalOptions = LayoutOptions.Center
            };
            name.SetBinding(Label.TextProperty, "Name");
            Content = name;
        }
    }
}
