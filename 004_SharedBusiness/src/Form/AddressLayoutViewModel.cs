using System;
using System.Windows.Input;
using Shared.Core.MVVM;

namespace Shared.Business.Form
{
    /// <summary>
    /// An address row: its text, the tap on the row (Command) and the icon at its right end with
    /// its own tap. Marker is the map pin picture of the address; empty for the default pin.
    /// </summary>
    public class AddressLayoutViewModel : LabelViewModel
    {
        private ICommand _rightCommand;
        private bool _isVisibleRight = true;
        private string _leftIcon;
        private string _leftIconOver;
        private string _rightIcon;
        private string _marker;

        public AddressLayoutViewModel(Action commandExecute) : base(commandExecute, 500)
        {
        }

        public ICommand RightCommand
        {
            get => _rightCommand;
            set => SetProperty(ref _rightCommand, value);
        }

        public bool IsVisibleRight
        {
            get => _isVisibleRight;
            set => SetProperty(ref _isVisibleRight, value);
        }

        public string LeftIcon
        {
            get => _leftIcon;
            set => SetProperty(ref _leftIcon, value);
        }

        /// <summary>A small glyph drawn over the left icon, e.g. the number of the stop.</summary>
        public string LeftIconOver
        {
            get => _leftIconOver;
            set => SetProperty(ref _leftIconOver, value);
        }

        public string RightIcon
        {
            get => _rightIcon;
            set => SetProperty(ref _rightIcon, value);
        }

        public string Marker
        {
            get => _marker;
            set => SetProperty(ref _marker, value);
        }
    }
}
