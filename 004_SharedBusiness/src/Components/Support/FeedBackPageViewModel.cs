/*
 * Holds the feedback form: the synced feedback types, the chosen type, a title and a content. Each
 * value raises change notices through SetProperty for the bound page. SendCommand checks that the
 * title and content are not blank. It then posts them with the user's phone and the chosen type's
 * id, and reports the outcome with a toast.
 */
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Controller;
using Shared.Connect.Http.BaWay;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Support
{
    /// <summary>
    /// The customer's feedback: a type of the synced feedback types, a title and a content, both
    /// required, sent to the server.
    /// </summary>
    public class FeedBackPageViewModel : ViewModel
    {
        private SyncFeedbackType _feedbackType;
        private string _feedbackTitle;
        private string _content;

        public FeedBackPageViewModel()
        {
            FeedbackTypes = SessionStore.Current.FeedbackTypes;
            // An empty type list leaves no type chosen, so the send then carries type id 0.
            FeedbackType = FeedbackTypes.FirstOrDefault();
            SendCommand = new DelegateCommand(SendExecute, 500);
        }

        public List<SyncFeedbackType> FeedbackTypes { get; }

        public SyncFeedbackType FeedbackType
        {
            get => _feedbackType;
            set => SetProperty(ref _feedbackType, value);
        }

        public string FeedbackTitle
        {
            get => _feedbackTitle;
            set => SetProperty(ref _feedbackTitle, value);
        }

        public string Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public DelegateCommand SendCommand { get; }

        private async void SendExecute()
        {
            // The title is checked before the content, so a form missing both shows only the
            // title's message and nothing is sent.
            if (string.IsNullOrWhiteSpace(FeedbackTitle))
            {
                Toast.Show(Strings.SFeedbackValidateTitle, ToastDuration.Short);
                return;
            }

            if (string.IsNullOrWhiteSpace(Content))
            {
                Toast.Show(Strings.SFeedbackValidateContent, ToastDuration.Short);
                return;
            }

            // On failure only a toast shows, and the form keeps its text for another try.
            await new SendFeedbackController()
                .IsWaiting(true)
                .OnSubscribe(new SendFeedbackRequest
                {
                    PhoneNumber = SessionStore.User.Phone,
                    FeedbackTypeId = FeedbackType?.Id ?? 0,
                    Title = FeedbackTitle,
                    Content = Content
                })
                .OnError((code, response) => Toast.Show(Strings.SFeedbackSendFail, ToastDuration.Short))
                .OnComplete(response =>
                {
                    Toast.Show(Strings.SFeedbackSendSuccess, ToastDuration.Short);
                    // The page is left only after the server has accepted the feedback.
                    PageMap.Back();
                });
        }
    }
}
