namespace Shared.Core.MVVM
{
    /// <summary>
    /// A text field: Text is what is shown, Model the value it stands for; the two can differ.
    /// </summary>
    public class EntryViewModel<T> : ViewViewModel
    {
        private string _text;
        private T _model;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public T Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }
    }
}
