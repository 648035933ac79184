using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// The tap that runs a widget's Command. It is added when a Command is first set, so a widget
    /// without one leaves the tap to the gestures the page gives it or its containers.
    /// </summary>
    internal static class CommandTap
    {
        private static readonly BindableProperty HasTapProperty = BindableProperty.CreateAttached("HasTap", typeof(bool), typeof(CommandTap), false);

        /// <summary>
        /// For the propertyChanged of a widget's Command property.
        /// </summary>
        public static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (View)bindable;
            if (newValue == null || (bool)view.GetValue(HasTapProperty))
            {
                return;
            }

            view.SetValue(HasTapProperty, true);
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", source: view));
            view.GestureRecognizers.Add(tap);
        }
    }
}
