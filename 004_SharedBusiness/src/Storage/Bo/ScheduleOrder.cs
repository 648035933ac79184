using Shared.Business.Models;

namespace Shared.Business.Storage.Bo
{
    /// <summary>A trip booked for later, or again from the history: its pickup and destination.</summary>
    public class ScheduleOrder
    {
        public BaAddress SrcAddress { get; set; }
        public BaAddress DstAddress { get; set; }
    }
}
