/*
 * Loads the session user's finished trips, looked up by the session phone number, into the list's
 * error, no-result or data state. The one loader, LoadHistory, serves both view creation and
 * pull-down refresh; _param is only read as each trip row is built.
 */
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Config;
using Shared.Business.PartnerComponents.GalteTix.History;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.MVVM;

namespace Shared.Business.Components.History
{
    /// <summary>
    /// The customer's finished trips from the server's online history (HttpMethodConfig.OnlineHistory),
    /// each booked again through the param's BookAgain (none without a param); loaded when the view
    /// is made or pulled down.
    /// </summary>
    public class HistoryViewModel : WaitListViewViewModel<HistoryTripViewModel>
    {
        private readonly HistoryPageParam _param;

        public HistoryViewModel(HistoryPageParam param = null)
        {
            _param = param;
        }

        protected async Task LoadHistory()
        {
            await new OnlineHistoryController()
                .SetMethodName(ConfigParam.GetHttpMethodConfig().OnlineHistory)
                .OnSubscribe(new OnlineHistoryRequest { PhoneNumber = SessionStore.User.Phone })
                .OnError((i, response) => SetError(response?.Message))
                .OnComplete(response =>
                {
                    // A null model list and an empty one both count as no bookings, because a null
                    // from ?.Any() fails the != true test too.
                    if (response.Models?.Any() != true)
                        SetNoResult(Strings.HistoryNotBooking);
                    else
                        SetDataSuccess(response.Models.Select(trip => new HistoryTripViewModel(trip, _param?.BookAgain)));
                });
        }

        public override void OnCreateView()
        {
            // The task is discarded so that making the view does not wait for the request.
            _ = LoadHistory();
        }

        protected override async Task RefreshRequest()
        {
            // Awaited so that RefreshComplete runs only after the request has finished.
            await LoadHistory();
            RefreshComplete();
        }
    }
}
