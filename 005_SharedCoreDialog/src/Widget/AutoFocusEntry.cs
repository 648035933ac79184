using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// An Entry that takes the focus when IsRequestFocus turns true. A request made before the
    /// entry is on screen is kept until its first layout.
    /// </summary>
    public class AutoFocusEntry : Entry
    {
        public static readonly BindableProperty IsRequestFocusProperty = BindableProperty.Create(nameof(IsRequestFocus), typeof(bool), typeof(AutoFocusEntry), false,
            propertyChanged: OnIsRequestFocusChanged);

        private bool _isFocusPending;

        public bool IsRequestFocus
        {
            get => (bool)GetValue(IsRequestFocusProperty);
            set => SetValue(IsRequestFocusProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (_isFocusPending)
            {
                _isFocusPending = !Focus();
            }
        }

        private static void OnIsRequestFocusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var entry = (AutoFocusEntry)bindable;
            if ((bool)newValue)
            {
                // Focus fails until the platform view exists.
                entry._isFocusPending = !entry.Focus();
            }
        }
    }
}
