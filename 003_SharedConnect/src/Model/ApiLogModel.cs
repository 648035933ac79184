namespace Shared.Connect.Model
{
    /// <summary>One API call as it went over the wire; the services fill it in as the call goes.</summary>
    public class ApiLogModel
    {
        public string Key { get; set; }
        public string Url { get; set; }
        public string RequestJson { get; set; }
        public string RequestHeaders { get; set; }
        public string ResponseJson { get; set; }
        public string ResponseHeaders { get; set; }
    }
}
