using System;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Components.History
{
    /// <summary>What the history page is opened with: how a past trip is booked again.</summary>
    public class HistoryPageParam
    {
        public Action<ScheduleOrder> BookAgain { get; set; }
    }
}
