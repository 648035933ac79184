/*
 * Builds the dialog label and button styles from the FontDimen sizes and the Colors palette. Label
 * styles target Label and button styles target Button. Each style sets only size, weight and
 * colours.
 */
using Xamarin.Forms;

namespace Shared.Core.Resources
{
    /// <summary>The dialogs' styles; each read gives a new Style, so a page may change its copy.</summary>
    public class Styles
    {
        /// <summary>
        /// The title is the largest dialog text: 18 units, bold, in the body text colour.
        /// </summary>
        public static Style DialogTitle => new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = FontDimen.MediumPlus },
                new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                new Setter { Property = Label.TextColorProperty, Value = Colors.TextColor }
            }
        };

        /// <summary>
        /// Body text of a dialog at 16 units and not bold, so it sits below the title.
        /// </summary>
        public static Style DialogMessage => new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = FontDimen.Medium },
                new Setter { Property = Label.TextColorProperty, Value = Colors.TextColor }
            }
        };

        /// <summary>
        /// A cancel label at the message size in gray, so it stands apart from the bold primary
        /// accept label.
        /// </summary>
        public static Style DialogCancelLabel => new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = FontDimen.Medium },
                new Setter { Property = Label.TextColorProperty, Value = Color.Gray }
            }
        };

        /// <summary>The accept label of the iOS-looking dialogs.</summary>
        public static Style StDialogActiveButtonIos => new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = FontDimen.Medium },
                new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                new Setter { Property = Label.TextColorProperty, Value = Colors.Primary }
            }
        };

        /// <summary>
        /// The filled accept button: a primary background with white text.
        /// </summary>
        public static Style DialogAcceptButton => new Style(typeof(Button))
        {
            Setters =
            {
                new Setter { Property = Button.BackgroundColorProperty, Value = Colors.Primary },
                new Setter { Property = Button.TextColorProperty, Value = Color.White }
            }
        };

        /// <summary>
        /// The cancel button pairs a light gray fill with the dark body text, against the accept
        /// button's primary fill.
        /// </summary>
        public static Style DialogCancelButton => new Style(typeof(Button))
        {
            Setters =
            {
                new Setter { Property = Button.BackgroundColorProperty, Value = Color.LightGray },
                new Setter { Property = Button.TextColorProperty, Value = Colors.TextColor }
            }
        };
    }
}
