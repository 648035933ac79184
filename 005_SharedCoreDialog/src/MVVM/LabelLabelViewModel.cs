using System;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// Two labels, Title (T2) above Text (T1), with the value they show in Model (T3).
    /// </summary>
    public class LabelLabelViewModel<T1, T2, T3> : LabelViewModel<T1, T3>
    {
        private T2 _title;

        public LabelLabelViewModel(Action commandExecute = null) : base(commandExecute)
        {
        }

        public T2 Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
    }
}
