using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Template
{
    /// <summary>The row of the chosen item in a combo box's list: its Name, bold, in the primary colour.</summary>
    public class ComboboxSpecificDataTemplate : ContentView
    {
        public ComboboxSpecificDataTemplate()
        {
            Padding = new Thickness(8, 0);
            var name = new Label
            {
                FontSize = FontDimen.Small,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.Primary,
                VerticalOptions = LayoutOptions.Center
            };
            name.SetBinding(Label.TextProperty, "Name");
            Content = name;
        }
    }
}
