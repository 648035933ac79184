using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Form
{
    /// <summary>Writes a note: the caller's title and note, then Accept with the text or Cancel.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditNotePage : LfContentPage
    {
        private readonly EditNotePageParams _param;

        public EditNotePage(EditNotePageParams param)
        {
            InitializeComponent();
            _param = param;
            BindingContext = param;
        }

        private void Accept_OnClicked(object sender, EventArgs e)
        {
            _param.Accept?.Invoke(NoteEditor.Text);
        }

        private void Cancel_OnClicked(object sender, EventArgs e)
        {
            _param.Cancel?.Invoke();
        }
    }
}
