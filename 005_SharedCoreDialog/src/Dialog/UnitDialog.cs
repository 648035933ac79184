/*
 * Builds a one-button dialog fluently. Get makes a new dialog, and each Set call fills an
 * AbstractPopup property and returns the same object for chaining. ShowAndroid assembles the
 * content from the BorderButton body and the Buttons() row, then shows it. Subclasses change only
 * Buttons() to add buttons.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    /// <summary>
    /// A message with one button; the button closes the dialog and then runs the accept action.
    /// </summary>
    public class UnitDialog : AbstractPopup
    {
        /// <summary>
        /// Each read makes a new dialog, so settings never carry over between uses.
        /// </summary>
        public static UnitDialog Current => Get();

        public static UnitDialog Get() => new UnitDialog();

        public UnitDialog SetMessage(string message)
        {
            Message = message;
            return this;
        }

        public UnitDialog SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public UnitDialog SetAcceptLabel(string acceptLabel)
        {
            AcceptLabel = acceptLabel;
            return this;
        }

        public UnitDialog SetAcceptAction(Action<AbstractPopup> acceptAction)
        {
            AcceptAction = acceptAction;
            return this;
        }

        public UnitDialog SetCloseWhenBackgroundIsClicked(bool closeWhenBackgroundIsClicked)
        {
            CloseWhenBackgroundIsClicked = closeWhenBackgroundIsClicked;
            return this;
        }

        protected override async Task ShowAndroid()
        {
            // The content is rebuilt on every show from the properties as they are at that moment.
            Content = CreateFrame(new StackLayout
            {
                Children =
                {
                    new BorderButton(this).CreateContent(),
                    CreateStackLayoutAndroid(Buttons())
                }
            });
            await ShowThis();
        }

        /// <summary>
        /// Virtual so a subclass such as PairDialog can place more buttons around accept.
        /// </summary>
        protected virtual View[] Buttons() => new[] { AcceptButton() };

        protected View AcceptButton() => CreateAcceptButton(AcceptLabel, Tap(Accept));

        /// <summary>
        /// Wraps a parameterless action in a recognizer and ignores the tap's sender and arguments.
        /// </summary>
        protected static TapGestureRecognizer Tap(Action action)
        {
            var recognizer = new TapGestureRecognizer();
            recognizer.Tapped += (sender, e) => action();
            return recognizer;
        }

        private async void Accept()
        {
            // When IsAcceptDismiss is false, the dialog stays open while the action runs.
            // Otherwise the action waits until the close has finished.
            if (IsAcceptDismiss)
                await DismissAsync();
            AcceptAction?.Invoke(this);
        }
    }
}
