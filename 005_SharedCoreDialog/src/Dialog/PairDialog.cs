/*
 * Adds a cancel button, placed before the accept button, to UnitDialog. The new setters hide the
 * base builder methods so each returns PairDialog, which keeps SetCancelLabel and SetCancelAction
 * reachable in one chain. Every Get or Current call returns a fresh dialog.
 */
using System;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    /// <summary>
    /// A message with a cancel and an accept button; each closes the dialog and then runs its action.
    /// </summary>
    public class PairDialog : UnitDialog
    {
        /// <summary>
        /// The shared cancel text until SetCancelLabel replaces it.
        /// </summary>
        private string _cancelLabel = Strings.BtnCancel;
        private Action<AbstractPopup> _cancelAction;

        /// <summary>
        /// Not one shared instance: each read builds a new dialog.
        /// </summary>
        public new static PairDialog Current => Get();

        public new static PairDialog Get() => new PairDialog();

        /// <summary>
        /// The cast holds because the base setter returns this object, which is a PairDialog.
        /// </summary>
        public new PairDialog SetMessage(string message) => (PairDialog)base.SetMessage(message);

        public new PairDialog SetTitle(string title) => (PairDialog)base.SetTitle(title);

        public new PairDialog SetAcceptLabel(string acceptLabel) => (PairDialog)base.SetAcceptLabel(acceptLabel);

        public new PairDialog SetAcceptAction(Action<AbstractPopup> acceptAction) => (PairDialog)base.SetAcceptAction(acceptAction);

        public new PairDialog SetCloseWhenBackgroundIsClicked(bool closeWhenBackgroundIsClicked) =>
            (PairDialog)base.SetCloseWhenBackgroundIsClicked(closeWhenBackgroundIsClicked);

        public PairDialog SetAcceptStyle(Style acceptStyle)
        {
            AcceptStyle = acceptStyle;
            return this;
        }

        public PairDialog SetCancelLabel(string cancelLabel)
        {
            _cancelLabel = cancelLabel;
            return this;
        }

        public PairDialog SetCancelAction(Action<AbstractPopup> cancelAction)
        {
            _cancelAction = cancelAction;
            return this;
        }

        /// <summary>
        /// Overrides the base row of buttons, which ShowAndroid lays out, with cancel first and
        /// accept second.
        /// </summary>
        protected override View[] Buttons() => new[] { CreateCancelButton(_cancelLabel, Tap(Cancel)), AcceptButton() };

        private async void Cancel()
        {
            // Cancel always closes before its action runs, unlike accept, which closes only when
            // IsAcceptDismiss is set.
            await DismissAsync();
            _cancelAction?.Invoke(this);
        }
    }
}
