using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller
{
    /// <summary>A customer's feedback: one of the synced feedback types, a title and the content.</summary>
    public class SendFeedbackController : BaseController<SendFeedbackRequest, SendFeedbackResponse>
    {
    }

    public class SendFeedbackRequest
    {
        public string PhoneNumber { get; set; }
        public int FeedbackTypeId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
    }

    public class SendFeedbackResponse
    {
    }
}
