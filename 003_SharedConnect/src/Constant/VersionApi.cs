namespace Shared.Connect.Constant
{
    /// <summary>API versions, numbered by their date (yyyyMMdd and a two-digit serial).</summary>
    public enum VersionApi : long
    {
        V2024060400 = 2024060400
    }

    public static class VersionApiExtension
    {
        /// <summary>True once the server has reported this version or a later one.</summary>
        public static bool IsUpdated(this VersionApi version)
        {
            return NetStore.Current.ApiDefaultVersion >= (long)version;
        }
    }
}
