/*
 * Edits one text in a popup: the constructor fills the title, the editor and its placeholder from
 * an EditorPopupParam, OK dismisses the popup and then passes the editor's current text to the
 * param's callback, and Cancel only dismisses.
 */
using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar.Popups
{
    /// <summary>
    /// A text to type: the title, the editor with the text given before, and OK, which hands the
    /// text to the caller, or Cancel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditorPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        private readonly EditorPopupParam _param;

        public EditorPopupPage(EditorPopupParam param)
        {
            InitializeComponent();
            _param = param;
            TitleLabel.Text = param.Title;
            TextEditor.Text = param.CurrentText;
            TextEditor.Placeholder = param.PlaceHolder;
        }

        private async void OnAcceptClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
            // The callback runs only after the dismiss has finished, so anything it opens appears
            // with this popup already gone; with a null callback, OK acts like Cancel.
            _param.Callback?.Invoke(TextEditor.Text);
        }

        private async void OnCancelClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }

    public class EditorPopupParam
    {
        public EditorPopupParam(string title, Action<string> callback)
        {
            Title = title;
            Callback = callback;
        }

        public string Title { get; }
        public Action<string> Callback { get; }
        /// <summary>
        /// CurrentText and PlaceHolder are optional and set after construction.
        /// </summary>
        public string CurrentText { get; set; }
        public string PlaceHolder { get; set; }
    }
}
