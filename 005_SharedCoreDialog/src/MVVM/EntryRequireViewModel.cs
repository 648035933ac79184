using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A form field that can be required and marked in error. commandExecute runs when the field
    /// is tapped; TextChangeCommand is for the field's text changes.
    /// </summary>
    public class EntryRequireViewModel<T> : EntryViewModel<T>
    {
        private bool _isError;
        private bool _isRequiredInput;
        private string _placeholder;
        private Color _textColor = Color.Default;
        private ICommand _textChangeCommand;

        public EntryRequireViewModel(Action commandExecute = null)
        {
            CommandExecute = commandExecute;
        }

        public bool IsError
        {
            get => _isError;
            set => SetProperty(ref _isError, value);
        }

        public bool IsRequiredInput
        {
            get => _isRequiredInput;
            set => SetProperty(ref _isRequiredInput, value);
        }

        public string Placeholder
        {
            get => _placeholder;
            set => SetProperty(ref _placeholder, value);
        }

        public Color TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }

        public ICommand TextChangeCommand
        {
            get => _textChangeCommand;
            set => SetProperty(ref _textChangeCommand, value);
        }
    }

    /// <summary>
    /// A text field whose TextChangeCommand passes the new text (the command parameter) to
    /// TextChangeExecute.
    /// </summary>
    public class EntryRequireViewModel : EntryRequireViewModel<string>
    {
        public EntryRequireViewModel()
        {
            TextChangeCommand = new DelegateCommand<string>(text => TextChangeExecute?.Invoke(text));
        }

        public Action<string> TextChangeExecute { get; set; }
    }
}
