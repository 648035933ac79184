using System;
using Shared.Business.Storage;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm.BookOtherUser
{
    /// <summary>
    /// The pickup is far from the device: is the trip for someone else? Either answer goes on to
    /// book (bookAction); for someone else, their phone and name are asked first.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookCarForOtherUserPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        private readonly Action _bookAction;

        public BookCarForOtherUserPopup(Action bookAction)
        {
            InitializeComponent();
            _bookAction = bookAction;
        }

        private async void ForOther_OnClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
            var activeBooked = SessionStore.ActiveBooked;
            PageMap.Next(new BookForOtherPage(new BookForOtherParam
            {
                Model = activeBooked.OtherUser,
                CancelAction = activeBooked.ResetOtherUser,
                AcceptAction = user =>
                {
                    activeBooked.OtherUser = user;
                    PageMap.Back();
                    _bookAction?.Invoke();
                }
            }));
        }

        private async void ForMe_OnClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
            _bookAction?.Invoke();
        }
    }
}
