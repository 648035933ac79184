/*
 * Pairs the bonus-points call with its request, which names the customer only by phone and carries
 * no password, and with a reply of whole points.
 */
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.Card
{
    /// <summary>The customer's bonus points.</summary>
    public class BonusPointsController : BaseController<BonusPointsRequest, BonusPointsResponse>
    {
    }

    public class BonusPointsRequest
    {
        /// <summary>The customer's phone.</summary>
        public string Username { get; set; }
    }

    public class BonusPointsResponse
    {
        public int CurrentPoints { get; set; }
    }
}
