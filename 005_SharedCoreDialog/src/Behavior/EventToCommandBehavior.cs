/*
 * Runs a command when a view raises an event that is found by name through reflection. On attach
 * it looks up the event on the view's runtime type, builds a delegate of that event's own handler
 * type aimed at OnEvent, and subscribes it. Detach removes the same delegate. The behavior also
 * copies the view's BindingContext and follows later changes to it, so the Command binding
 * resolves against the view model.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Shared.Core.Behavior
{
    /// <summary>
    /// Runs Command when the view raises the event named EventName, with CommandParameter, or the
    /// event's arguments when no parameter is set. Its bindings resolve against the view's
    /// BindingContext.
    /// </summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// Kept from attach so detach removes exactly that subscription, because a newly built
        /// delegate would not match it.
        /// </summary>
        private EventInfo _event;
        private Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            // A behavior does not inherit its view's BindingContext, so without this copy a
            // binding on Command would find no source.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnViewBindingContextChanged;

            // EventName must be set and name a public event of the view's type before attaching.
            // Otherwise _event is null and the next line throws.
            _event = bindable.GetType().GetRuntimeEvent(EventName);
            // OnEvent takes (object, object), so it can bind to handler types such as
            // EventHandler<TextChangedEventArgs> whose arguments are reference types.
            _handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            _event.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnViewBindingContextChanged;
            // Clearing it lets go of the view model once the view drops the behavior.
            BindingContext = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // For example, a Button's Clicked with no CommandParameter hands its EventArgs to the
            // command.
            var parameter = CommandParameter ?? eventArgs;
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
