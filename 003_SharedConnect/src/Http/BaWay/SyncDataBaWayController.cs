/*
 * Binds the sync request and response types to the endpoint path "api/SyncDataBAWay" rather than
 * one derived from the class name.
 */
using Shared.Connect.Http.Core;

namespace Shared.Connect.Http.BaWay
{
    public class SyncDataBaWayController : HttpAction<SyncDataBaWayRequest, SyncDataBaWayResponse>
    {
        public override string GetMethodName()
        {
            return "SyncDataBAWay";
        }
    }
}
