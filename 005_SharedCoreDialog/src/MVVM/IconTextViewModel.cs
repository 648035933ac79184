/*
 * Extends the string label view model with an icon glyph and two colors. Each setter goes through
 * SetProperty, so bindings update only when a value actually changes.
 */
using System;
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A text with an icon glyph (IconText) beside it.
    /// </summary>
    public class IconTextViewModel : LabelViewModel
    {
        private string _iconText;
        private Color _borderColor;
        /// <summary>
        /// Unlike LabelViewModel's TextColor, these colors get no initial value.
        /// </summary>
        private Color _tinColor;

        public IconTextViewModel(Action commandExecute = null) : base(commandExecute)
        {
        }

        public string IconText
        {
            get => _iconText;
            set => SetProperty(ref _iconText, value);
        }

        public Color BorderColor
        {
            get => _borderColor;
            set => SetProperty(ref _borderColor, value);
        }

        public Color TinColor
        {
            get => _tinColor;
            set => SetProperty(ref _tinColor, value);
        }
    }
}
