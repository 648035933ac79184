/*
 * Sends one POST to Url plus RequestUri, through HttpClient in PostAsync or RestSharp in
 * PostAsyncByRestSharp, with the same envelope, retry and logging rules. The request object is
 * serialized into HttpRequest.Param, encoded or not according to IsCrypt, and the envelope goes
 * out as JSON. Each attempt adds an ApiLogModel to NetStore unless IsMultiRequest is set, stores a
 * TimeNow response header as the server clock and its offset, strips quotes around the body and
 * deserializes it with the matching StringExtender method. A 404 is thrown at once; other failures
 * decrement the shared Retry and end in TimeoutException when it reaches zero.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using Shared.Connect.ApiCore;
using Shared.Connect.Model;
using Shared.Connect.SerializeByte;
using Shared.Core;
using Shared.Core.Extender;
using Shared.Core.Log;

namespace Shared.Connect.Http.Core
{
    public class HttpService
    {
        private readonly HttpParams _httpParams;

        public HttpService(HttpParams httpParams)
        {
            // A null argument falls back to defaults; otherwise the caller's object is kept, so
            // the Retry decrements below are visible to the caller.
            _httpParams = httpParams ?? new HttpParams();
        }

        /// <summary>
        /// Trimming removes every leading and trailing quote: a body "\"abc\"" becomes abc, and a
        /// body of only quotes becomes empty, giving a null result.
        /// </summary>
        private static readonly char[] QuotationMarks = { '"' };
        private static readonly string TimeNowKeyHeader = "TimeNow";

        public async Task<TResult> PostAsync<TResult>(object data)
            where TResult : class, new()
        {
            var httpRequest = new HttpRequest();

            // Null data leaves Param null, which the envelope still carries as a null field.
            if (data != null)
            {
                if (_httpParams.IsCrypt)
                {
                    httpRequest.Param = StringExtender.SerializeToString(data);
                }
                else
                {
                    httpRequest.Param = StringExtender.SerializeToStringNotEncoding(data);
                }
            }

            // Example with Retry 3: two failures bring it to 1, and a third makes it 0 and throws;
            // a success at any point returns without changing it.
            while (_httpParams.Retry > 0)
            {
                // Each attempt gets its own log entry, so three attempts record three entries.
                var apiLog = new ApiLogModel();

                if (!_httpParams.IsMultiRequest)
                {
                    apiLog.Url = _httpParams.Url;
                    apiLog.Key = _httpParams.RequestUri;
                    NetStore.AddApiLog(apiLog);
                }
                try
                {
                    var jsonContent = new StringContent(JsonConvert.SerializeObject(httpRequest), Encoding.UTF8);
                    // Setting ContentType replaces the text/plain type that StringContent sets by
                    // default, dropping its charset parameter along with it.
                    jsonContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    // A new HttpClient is created for each attempt and disposed when it ends.
                    using var httpClient = new HttpClient
                    {
                        BaseAddress = new Uri(_httpParams.Url),
                        Timeout = TimeSpan.FromMilliseconds(_httpParams.Timeout)
                    };

                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    httpClient.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("UTF-8"));

                    StringBuilder requestHeaderBuider = null;

                    // Anh add header như bình thường
                    if (_httpParams.RequestHeaders != null && _httpParams.RequestHeaders.Count > 0)
                    {
                        requestHeaderBuider = new StringBuilder("Header:[");

                        foreach (var item in _httpParams.RequestHeaders)
                        {
                            httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
                            requestHeaderBuider.Append("{" + item.Key + ":" + item.Value + "}");
                        }

                        requestHeaderBuider.Append("]");
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.RequestJson = JsonConvert.SerializeObject(data);
                        apiLog.RequestHeaders = requestHeaderBuider?.ToString();
                        // The slash joining address and RequestUri appears only in this log text;
                        // the POST below resolves RequestUri against BaseAddress.
                        Log("API-Request",
                            $"{httpClient.BaseAddress}/{_httpParams.RequestUri}?{apiLog.RequestJson}{apiLog.RequestHeaders}");
                    }

                    // RequestUri is relative: with a base ending in a slash it is appended after
                    // it, while without that slash it replaces the base's last path segment.
                    var httpResponse = await httpClient.PostAsync(_httpParams.RequestUri, jsonContent);
                    // Only 404 is singled out here; any other status still has its body read and
                    // deserialized.
                    if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new HttpStatusException(HttpStatusCode.NotFound, "Api Not Found 404");
                    }

                    if (httpResponse.Headers != null && httpResponse.Headers.Contains(TimeNowKeyHeader))
                    {
                        // The header must parse as a 64-bit number, or the attempt fails and is
                        // retried. DeltaTime is server seconds minus local seconds, e.g. server
                        // 1000 and local 990 give 10.
                        var ts = Convert.ToInt64(httpResponse.Headers.GetValues(TimeNowKeyHeader).First());
                        if (ts > 0)
                        {
                            NetStore.Current.RealServerTime = ts;
                            CoreStore.Current.DeltaTime = ts - DateTimeExtender.CurrentSeconds(DateTime.Now);
                        }
                    }

                    StringBuilder responseHeaderBuider = null;
                    if (httpResponse.Headers != null && httpResponse.Headers.Any())
                    {
                        responseHeaderBuider = new StringBuilder("Header:[");

                        foreach (var item in httpResponse.Headers)
                        {
                            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(item.Key, item.Value);
                            responseHeaderBuider.Append("{" + $"{item.Key}:{item.Value}" + "}");
                        }

                        responseHeaderBuider.Append("]");
                    }

                    var response = await httpResponse.Content.ReadAsStringAsync();

                    response = response.TrimStart(QuotationMarks).TrimEnd(QuotationMarks);

                    TResult result = null;

                    // A blank body yields a null result, which HttpAction treats as an error.
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        if (_httpParams.IsCrypt)
                        {
                            result = StringExtender.Deserialize<TResult>(response);
                        }
                        else
                        {
                            result = StringExtender.DeserializeNotEncoding<TResult>(response);
                        }
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = JsonConvert.SerializeObject(result);
                        apiLog.ResponseHeaders = responseHeaderBuider?.ToString();
                        Log("API Response", _httpParams.RequestUri + " = " + apiLog.ResponseJson);
                    }

                    return result;
                }
                catch (HttpStatusException ex)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = ex.Message;
                        Log("API-Response Exception", ex.Message);
                    }

                    // Rethrown without touching Retry, so a 404 ends the loop on its first
                    // occurrence.
                    throw;
                }
                catch (Exception ex)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = ex.Message;
                        Log("API-Response Exception", ex.Message);
                    }

                    // Decrementing to exactly zero throws from inside the loop, so the code after
                    // the loop runs only when Retry started at zero or below.
                    if (--_httpParams.Retry == 0)
                        throw new TimeoutException("Request nhiều lần không có giá trị");
                }
            }

            Log("API-Response", "Request nhiều lần không có giá trị");

            // Thông báo lỗi không lấy được giá trị sau nhiều lần
            throw new TimeoutException("Request nhiều lần không có giá trị");
        }

        /// <summary>
        /// Follows PostAsync's envelope, retry and logging rules, with these differences: the URL
        /// is joined as text with a slash, any non-success status throws, and TimeNow is stored
        /// without the check that it is positive.
        /// </summary>
        public async Task<TResult> PostAsyncByRestSharp<TResult>(object data)
            where TResult : class, new()
        {
            var httpRequest = new HttpRequest();

            if (data != null)
            {
                httpRequest.Param = _httpParams.IsCrypt
                    ? StringExtender.SerializeToString(data)
                    : StringExtender.SerializeToStringNotEncoding(data);
            }

            // Serialized once and reused for every attempt.
            var jsonData = JsonConvert.SerializeObject(httpRequest);
            while (_httpParams.Retry > 0)
            {
                var apiLog = new ApiLogModel();

                if (!_httpParams.IsMultiRequest)
                {
                    apiLog.Url = _httpParams.Url;
                    apiLog.Key = _httpParams.RequestUri;
                    NetStore.AddApiLog(apiLog);
                }
                try
                {
                    var client = new RestClient($"{_httpParams.Url}/{_httpParams.RequestUri}")
                    {
                        Timeout = _httpParams.Timeout
                    };

                    var request = new RestRequest(Method.POST).AddJsonBody(jsonData);

                    StringBuilder requestHeaderBuider = null;

                    // Anh add header như bình thường
                    if (_httpParams.RequestHeaders != null && _httpParams.RequestHeaders.Count > 0)
                    {
                        requestHeaderBuider = new StringBuilder("Header:[");

                        foreach (var item in _httpParams.RequestHeaders)
                        {
                            request.AddHeader(item.Key, item.Value);
                            requestHeaderBuider.Append("{" + item.Key + ":" + item.Value + "}");
                        }

                        requestHeaderBuider.Append("]");
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.RequestHeaders = requestHeaderBuider?.ToString();
                        apiLog.RequestJson = JsonConvert.SerializeObject(data);
                        Log("API-Request",
                            $"{client.BaseUrl}?{apiLog.RequestJson}{apiLog.RequestHeaders}");
                    }

                    var httpResponse = await client.ExecuteAsync(request);
                    // For a non-success status: 404 throws HttpStatusException, which is not
                    // retried, while a transport error rethrows ErrorException and anything else
                    // throws with the body as message; both of those are retried.
                    if (!httpResponse.IsSuccessful)
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpStatusException(HttpStatusCode.NotFound, "Api Not Found 404");
                        }

                        if (httpResponse.ErrorException != null)
                        {
                            throw httpResponse.ErrorException;
                        }

                        throw new Exception(httpResponse.Content);
                    }

                    var timeNowHeader = httpResponse.Headers?.FirstOrDefault(x => x.Name == TimeNowKeyHeader);
                    if (timeNowHeader != null && timeNowHeader.Value != null)
                    {
                        NetStore.Current.RealServerTime = Convert.ToInt64(timeNowHeader.Value);
                        CoreStore.Current.DeltaTime = NetStore.Current.RealServerTime - DateTimeExtender.CurrentSeconds(DateTime.Now);
                    }

                    var response = httpResponse.Content;

                    response = response.TrimStart(QuotationMarks).TrimEnd(QuotationMarks);

                    TResult result = null;

                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        result = _httpParams.IsCrypt
                            ? StringExtender.Deserialize<TResult>(response)
                            : StringExtender.DeserializeNotEncoding<TResult>(response);
                    }

                    StringBuilder responseHeaderBuider = null;
                    if (httpResponse.Headers != null && httpResponse.Headers.Any())
                    {
                        responseHeaderBuider = new StringBuilder("Header:[");

                        foreach (var item in httpResponse.Headers)
                        {
                            responseHeaderBuider.Append("{" + $"{item.Name}:{item.Value}" + "}");
                        }

                        responseHeaderBuider.Append("]");
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = JsonConvert.SerializeObject(result);
                        apiLog.ResponseHeaders = responseHeaderBuider?.ToString();
                        Log("TAG-API", _httpParams.RequestUri + " Response = " + apiLog.ResponseJson);
                    }

                    return result;
                }
                catch (HttpStatusException ex)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = ex.Message;
                        Log("API-Response", "Exception: " + ex.Message);
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLog.ResponseJson = ex.Message;
                        Log("API-Response", "RestSharp Exception: " + ex.Message);
                    }

                    // The last attempt's error message becomes the TimeoutException text.
                    if (--_httpParams.Retry == 0)
                        throw new TimeoutException(ex.Message);
                }
            }

            // Reached only when Retry started at zero or below.
            Log("API-Response RestSharp Exception", "Request nhiều lần không có giá trị");

            // Thông báo lỗi không lấy được giá trị sau nhiều lần
            throw new TimeoutException("Request nhiều lần không có giá trị");
        }
        
        /// <summary>
        /// Same choice as HttpAction.Log: a file when NetStore.Current.IsWriteLogApi is set, debug
        /// output otherwise.
        /// </summary>
        public static void Log(string tag, object log, Exception e = null)
        {
            if (NetStore.Current.IsWriteLogApi)
                Logger.WriteFile(tag, log, e);
            else
            {
                Logger.Debug(tag, log, e);
            }
        }
    }
}
