/*
 * Shows a note editor as a modal. Accept closes it and passes the editor's text to the param's
 * AcceptNote, and close only closes it.
 */
using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>The trip's note for the driver, as a modal over the confirm step.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingUtilitiesModal : LfContentPage
    {
        private readonly BookingUtilitiesParam _param;

        public BookingUtilitiesModal(BookingUtilitiesParam param)
        {
            InitializeComponent();
            _param = param;
        }

        private async void Accept_OnClicked(object sender, EventArgs e)
        {
            // The modal is gone before the note is handed on; a null param or AcceptNote drops the
            // note.
            await Navigation.PopModalAsync();
            _param?.AcceptNote?.Invoke(NoteEditor.Text);
        }

        private async void Close_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }
}
