using Shared.Connect.ApiCore;
using Shared.Connect.Controller.BaseRequest;

namespace Shared.Connect.Controller.Card
{
    /// <summary>The card detail call of servers from API version V2024060400 on; it answers as V4 does.</summary>
    public class CustGetCardDetailV5Controller : BaseController<CustGetCardDetailV5Request, CustGetCardDetailV4Response>
    {
    }

    public class CustGetCardDetailV5Request : BaseCardRequest
    {
    }
}
