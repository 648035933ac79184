using System;
using System.Windows.Input;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// State of one bound view: visibility, enabled and selected flags, and the tap command.
    /// </summary>
    public class ViewViewModel : BindableBase
    {
        private bool _isVisible = true;
        private bool _isEnable = true;
        private bool _isSelected;
        private ICommand _command;

        /// <summary>
        /// The default Command runs CommandExecute as it is when tapped, so CommandExecute can be
        /// set after construction; setDelayClick is the command's throttle in milliseconds.
        /// </summary>
        public ViewViewModel(Action commandExecute = null, long setDelayClick = 0)
        {
            CommandExecute = commandExecute;
            _command = new DelegateCommand(() => CommandExecute?.Invoke(), setDelayClick);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public bool IsEnable
        {
            get => _isEnable;
            set => SetProperty(ref _isEnable, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public ICommand Command
        {
            get => _command;
            set => SetProperty(ref _command, value);
        }

        public Action CommandExecute { get; set; }
    }

    public class ViewViewModel<T> : ViewViewModel
    {
        private T _model;

        public T Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }
    }
}
