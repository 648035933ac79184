namespace Shared.Core.MVVM
{
    /// <summary>
    /// One choice of a radio list: Key identifies it, Value is shown, Checked marks the choice.
    /// </summary>
    public class RadioListItem<T> : BindableBase
    {
        private T _value;
        private bool _checked;

        public int Key { get; set; }

        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public bool Checked
        {
            get => _checked;
            set => SetProperty(ref _checked, value);
        }
    }
}
