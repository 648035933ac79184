using Newtonsoft.Json;
using Shared.Core.Resources;

namespace Shared.Connect.ApiCore
{
    public class HttpResponse<T> : HttpResponseNoData
    {
        [JsonProperty("Data")]
        public T Data { get; set; }
    }

    public static class HttpResponseExtension
    {
        /// <summary>
        /// get message with HttpResponseNoData data
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static string GetErrorMessage(this HttpResponseNoData httpResponse, string def = null)
        {
            return string.IsNullOrWhiteSpace(httpResponse?.Message) ? def ?? Strings.SNotServerInfo : httpResponse.Message;
        }

        /// <summary>
        /// get message with HttpResponseNoData data 
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static string GetErrorMessage(this HttpResponseNoData httpResponse, System.Func<string> def = null)
        {
            return !string.IsNullOrWhiteSpace(httpResponse?.Message) ? 
                httpResponse.Message : def?.Invoke() ?? Strings.SNotServerInfo;
        }

        /// <summary>
        /// Return true if is error
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <returns></returns>
        public static bool IsError<T>(this HttpResponse<T> httpResponse)
        {
            return httpResponse == null || httpResponse.ErrorCode.IsError();
        }
    }
}
