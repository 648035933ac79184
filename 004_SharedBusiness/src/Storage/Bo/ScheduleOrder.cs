namespace Shared.Business.Storage.Bo
{
    /// <summary>A trip booked for later.</summary>
    public class ScheduleOrder
    {
    }
}
