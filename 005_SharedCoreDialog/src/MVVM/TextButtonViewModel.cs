/*
 * A bindable text button: Name and BgColor set its look, and the fixed Command runs CommandExecute
 * only while EnableCommand is true.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    public class TextButtonViewModel : BindableBase
    {
        private string _name;
        private Color _bgColor;
        /// <summary>
        /// Starts enabled, so taps run the action as soon as it is set.
        /// </summary>
        private bool _enableCommand = true;

        public TextButtonViewModel()
        {
            Command = new DelegateCommand(() =>
            {
                // A tap on a disabled button does nothing.
                if (EnableCommand)
                {
                    // The action is read at tap time, so it may be set or swapped after
                    // construction; a null action makes the tap do nothing.
                    CommandExecute?.Invoke();
                }
            });
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public Color BgColor
        {
            get => _bgColor;
            set => SetProperty(ref _bgColor, value);
        }

        public bool EnableCommand
        {
            get => _enableCommand;
            set => SetProperty(ref _enableCommand, value);
        }

        public Action CommandExecute { get; set; }

        public ICommand Command { get; }
    }
}
