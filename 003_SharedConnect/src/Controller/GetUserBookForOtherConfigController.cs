using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller
{
    /// <summary>Whether the customer may book for another person, and edit that person.</summary>
    public class GetUserBookForOtherConfigController : BaseController<GetUserBookForOtherRequest, GetUserBookForOtherResponse>
    {
    }

    public class GetUserBookForOtherRequest
    {
        public string Phonenumber { get; set; }
    }

    public class GetUserBookForOtherResponse
    {
        public bool IsBookForOtherEnable { get; set; }
        public bool IsBookForOtherEditable { get; set; }
    }
}
