/*
 * Lets a BindableLayout list act on taps. A tap recognizer goes on every row present at attach and
 * on each row added later. A tap runs Command with that row's BindingContext, which is the item
 * BindableLayout gave it. The behavior copies the layout's BindingContext and follows changes to
 * it, so Command binds to the page's view model.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Shared.Core.Behavior
{
    /// <summary>
    /// Makes each row of a StackLayout filled by BindableLayout tappable: a tap runs Command with
    /// the row's item. Rows the layout drops take their tap with them. Its bindings resolve
    /// against the layout's BindingContext.
    /// </summary>
    public class StackLayoutItemTappedBehavior : Behavior<StackLayout>
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(StackLayoutItemTappedBehavior), null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(StackLayout bindable)
        {
            base.OnAttachedTo(bindable);
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnLayoutBindingContextChanged;
            bindable.ChildAdded += OnChildAdded;
            // ChildAdded only reports rows added later, so rows that already exist get their tap
            // here.
            foreach (var child in bindable.Children)
            {
                AddTap(child);
            }
        }

        protected override void OnDetachingFrom(StackLayout bindable)
        {
            bindable.BindingContextChanged -= OnLayoutBindingContextChanged;
            bindable.ChildAdded -= OnChildAdded;
            BindingContext = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnLayoutBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnChildAdded(object sender, ElementEventArgs e)
        {
            // Each StackLayout child is a View, which is what the cast relies on.
            AddTap((View)e.Element);
        }

        private void AddTap(View row)
        {
            // Each row gets its own recognizer, and every recognizer calls OnRowTapped.
            var tap = new TapGestureRecognizer();
            tap.Tapped += OnRowTapped;
            row.GestureRecognizers.Add(tap);
        }

        private void OnRowTapped(object sender, EventArgs e)
        {
            // The sender is the row that holds the recognizer, and its BindingContext is the bound
            // item.
            var item = ((View)sender).BindingContext;
            if (Command != null && Command.CanExecute(item))
            {
                Command.Execute(item);
            }
        }
    }
}
