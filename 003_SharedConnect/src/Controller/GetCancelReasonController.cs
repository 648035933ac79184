/*
 * Declares the cancel-reason call as a controller typed by its request and response. The request
 * carries a command source and a command group, and the response returns the reasons as a list.
 */
using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller
{
    /// <summary>The reasons a rider can give for cancelling a trip.</summary>
    public class GetCancelReasonController : BaseController<GetCancelReasonRequest, GetCancelReasonResponse>
    {
    }

    public class GetCancelReasonRequest
    {
        public CommandSource CommandSource { get; set; }
        public CommandGroupType CommandGroupType { get; set; }
    }

    public class GetCancelReasonResponse
    {
        public List<CancelReason> Models { get; set; }
    }

    public class CancelReason
    {
        /// <summary>
        /// ReasonId is the number that identifies a reason, and ReasonDes is the text that goes
        /// with it.
        /// </summary>
        public int ReasonId { get; set; }
        public string ReasonDes { get; set; }
    }
}
