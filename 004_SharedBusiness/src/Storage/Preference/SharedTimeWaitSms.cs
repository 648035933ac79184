namespace Shared.Business.Storage.Preference
{
    /// <summary>
    /// The window in which the SMS code sent last is awaited, in seconds since 1970, and the code
    /// once it came.
    /// </summary>
    public class SharedTimeWaitSms
    {
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public string SmsOtpCode { get; set; }
    }
}
