/*
 * Shows each dialog kind from the main thread and acts on it as a user would. Each check confirms
 * that a button or title both runs the action set on the dialog and removes it from the screen.
 * The single-button dialog and both buttons of the two-button dialog write which action ran into
 * one shared variable. The bottom sheet and the bottom modal each set a flag through their cancel
 * action.
 */
using Shared.Core.Dialog;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    public class DialogTests
    {
        [Fact]
        public void EachButtonOfADialogClosesItAndRunsItsOwnAction()
        {
            var phone = new Phone();
            string done = null;

            // The setters return the dialog, so the message and action chain into ShowAsync.
            phone.OnMainThread(() => UnitDialog.Get().SetMessage("Trip paid").SetAcceptAction(popup => done = "ok").ShowAsync());
            Assert.Contains("popup UnitDialog", phone.WaitFor("Trip paid"));
            phone.Tap("ĐỒNG Ý");
            Assert.Equal("ok", done);
            // No line of the screen may still mention a popup after the accept button is tapped.
            Assert.DoesNotContain("popup", phone.Screen);

            // PairDialog.Current is used twice, each time with both actions set again, so the
            // check below sees only the action of the button just tapped.
            phone.OnMainThread(() => PairDialog.Current.SetMessage("Cancel the trip?")
                .SetAcceptAction(popup => done = "accept").SetCancelAction(popup => done = "cancel").ShowAsync());
            phone.WaitFor("Cancel the trip?");
            phone.Tap("HỦY");
            Assert.Equal("cancel", done);
            Assert.DoesNotContain("popup", phone.Screen);

            phone.OnMainThread(() => PairDialog.Current.SetMessage("Book again?")
                .SetAcceptAction(popup => done = "accept").SetCancelAction(popup => done = "cancel").ShowAsync());
            phone.WaitFor("Book again?");
            phone.Tap("ĐỒNG Ý");
            Assert.Equal("accept", done);
        }

        [Fact]
        public void ABottomSheetShowsItsViewAndItsTitleClosesIt()
        {
            var phone = new Phone();
            var cancelled = false;

            phone.OnMainThread(() => BottomDialog.Get().SetTitle("Gender").SetCancelAction(() => cancelled = true)
                .ShowView(new Label { Text = "Female" }));
            Assert.Contains("popup BottomDialog", phone.WaitFor("Female"));
            phone.Tap("Gender");
            Assert.True(cancelled);
            Assert.DoesNotContain("Female", phone.Screen);

            // The flag is reset so the modal's own cancel action must set it again.
            cancelled = false;
            phone.OnMainThread(() => Application.Current.MainPage = new ContentPage());
            phone.OnMainThread(() => BottomModal.Get().SetCancelAction(() => cancelled = true)
                .ShowView(new Label { Text = "Male" }));
            Assert.Contains("BottomModal", phone.WaitFor("Male"));
            // No title is set on this modal, yet tapping the item labelled "Thông báo" must run
            // its cancel action and close it.
            phone.Tap("Thông báo");
            Assert.True(cancelled);
            Assert.DoesNotContain("Male", phone.Screen);
        }
    }
}
