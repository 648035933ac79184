using System;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A check box with a text. Tapping runs the command only; the caller decides IsChecked.
    /// </summary>
    public class CheckBoxViewModel : LabelViewModel
    {
        private bool _isChecked;

        public CheckBoxViewModel(Action commandExecute) : base(commandExecute)
        {
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }
}
