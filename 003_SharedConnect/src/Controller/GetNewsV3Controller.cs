using System.Collections.Generic;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller
{
    /// <summary>The server's news for the customers, newest first.</summary>
    public class GetNewsV3Controller : BaseController<GetNewsV3Request, GetNewsV3Response>
    {
    }

    public class GetNewsV3Request
    {
    }

    public class GetNewsV3Response
    {
        public List<NewsV3> Models { get; set; }
    }
}
