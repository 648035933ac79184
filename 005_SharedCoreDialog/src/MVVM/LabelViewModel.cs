using System;
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A label whose Text is of type T.
    /// </summary>
    public class LabelViewModel<T> : ViewViewModel
    {
        private T _text;
        private Color _textColor = Color.Default;

        public LabelViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }

        public T Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public Color TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }
    }

    public class LabelViewModel : LabelViewModel<string>
    {
        public LabelViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }
    }

    /// <summary>
    /// A label with Text of type T that carries the value it shows in Model.
    /// </summary>
    public class LabelViewModel<T, M> : LabelViewModel<T>
    {
        private M _model;

        public LabelViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }

        public M Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }
    }
}
