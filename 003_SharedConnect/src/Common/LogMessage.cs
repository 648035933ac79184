namespace Shared.Connect.Common
{
    public static class LogMessage
    {
        /// <summary>Chooses where the API calls are logged: the log file (true) or the debug log.</summary>
        public static void Initialize(bool isWriteLogApi)
        {
            NetStore.Current.IsWriteLogApi = isWriteLogApi;
        }
    }
}
