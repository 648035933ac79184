/*
 * Performs JSON HTTP calls against HttpParams.Url in three ways: GetAsync with HttpClient,
 * RequestByJson as an HttpClient POST, and PostAsyncByRestSharp as a RestSharp POST, which is the
 * path HttpJsonAction uses. Each call builds an ApiLogModel for NetStore.AddApiLog; the POST
 * methods skip this, and their log lines, when IsMultiRequest is set. Request bodies are
 * serialized with JsonConvert's defaults, while responses are read with _defaultSettings. Both
 * POST methods retry while HttpParams.Retry is above zero and decrement that field on the caller's
 * HttpParams instance.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;
using Shared.Connect.Model;
using Shared.Core;
using Shared.Core.Log;

namespace Shared.Connect.ApiCore
{
    public class HttpJsonService
    {
        /// <summary>
        /// Camel-case property names, local-time dates and skipped nulls; used only when
        /// deserializing responses.
        /// </summary>
        private readonly JsonSerializerSettings _defaultSettings;
        private readonly HttpParams _httpParams;
        
        public HttpJsonService(HttpParams httpParams)
        {
            // A null argument gets default HttpParams, whose Url is null; new Uri then throws, so
            // GetAsync returns default.
            _httpParams = httpParams ?? new HttpParams();
            _defaultSettings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        /// <summary>
        /// Never throws: any failure, including a body that is not valid JSON, returns default(T).
        /// The status code is not checked, so the body of an error status is still handed to the
        /// deserializer.
        /// </summary>
        public async Task<T> GetAsync<T>(string url)
        {
            HttpClient httpClient = null;
            var apiLogModelValue = new ApiLogModel { Key = url, Url = url };
            try
            {
                httpClient = new HttpClient()
                {
                    BaseAddress = new Uri(_httpParams.Url),
                    Timeout = TimeSpan.FromMilliseconds(_httpParams.Timeout)
                };
                // Only the query-string part of url is logged as the request.
                apiLogModelValue.RequestJson = new Uri(httpClient.BaseAddress, url).Query;
                var result = await httpClient.GetAsync(url);
                var json = await result.Content.ReadAsStringAsync();
                Logger.Debug("API-Request", $"Http Request = {apiLogModelValue.Url}");
                apiLogModelValue.ResponseJson = json;
                return JsonConvert.DeserializeObject<T>(json, _defaultSettings);
            }
            catch (Exception e)
            {
                apiLogModelValue.ResponseJson = "Exception :" + e.Message;
                return default;
            }
            finally
            {
                // Runs on success and failure alike, so the log entry is added after the call
                // completes, unlike the POST methods, which add it before sending.
                Logger.Debug("API", $"Http Response = {apiLogModelValue.ResponseJson}");
                NetStore.AddApiLog(apiLogModelValue);
                httpClient?.Dispose();
            }
        }
        
        /// <summary>
        /// Tries the POST up to HttpParams.Retry times. With Retry 2, a first failure leaves 1 and
        /// loops again, and a second leaves 0 and rethrows that exception. With Retry 0, no request
        /// is made and TimeoutException is thrown.
        /// </summary>
        public async Task<TResult> RequestByJson<TResult>(object data)
        {
            while (_httpParams.Retry > 0)
            {
                HttpClient httpClient = null;
                var apiLogModel = new ApiLogModel();
                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.Url = _httpParams.Url;
                    apiLogModel.Key = _httpParams.RequestUri;
                    NetStore.AddApiLog(apiLogModel);
                }
                
                try
                {
                    var jsonData = JsonConvert.SerializeObject(data);
                    var content = new StringContent(jsonData, Encoding.UTF8);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    // A new client for each attempt, so the headers added below never build up
                    // across retries.
                    httpClient = new HttpClient
                    {
                        BaseAddress = new Uri(_httpParams.Url),
                        Timeout = TimeSpan.FromMilliseconds(_httpParams.Timeout)
                    };

                    StringBuilder strHeader = null;
                    if (_httpParams.RequestHeaders != null && _httpParams.RequestHeaders.Count > 0)
                    {
                        strHeader = new StringBuilder("Header:[");
                        foreach (var header in _httpParams.RequestHeaders)
                        {
                            httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
                            strHeader.Append("{" + header.Key + ":" + header.Value + "}");
                        }

                        strHeader.Append("]");
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestJson = jsonData;
                        apiLogModel.RequestHeaders = strHeader?.ToString();
                        Log("API Json Request", $"{httpClient.BaseAddress}{_httpParams.RequestUri}?{jsonData ?? ""}{strHeader}");
                    }

                    // RequestUri is joined with a leading slash to BaseAddress.
                    var result = await httpClient.PostAsync("/" + _httpParams.RequestUri, content);

                    // Only 200 counts as success; any other status, 201 included, throws
                    // HttpStatusException, which the general catch below retries.
                    if (result.StatusCode != HttpStatusCode.OK)
                    {
                        throw new HttpStatusException(result.StatusCode, $"HttpStatusCode = {result.StatusCode}");
                    }

                    var json = await result.Content.ReadAsStringAsync();
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.ResponseJson = json;
                        Log("API Json Response", $"{_httpParams.RequestUri} = {json}");
                    }

                    return JsonConvert.DeserializeObject<TResult>(json, _defaultSettings);
                }
                catch (HttpRequestException e)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.ResponseJson = $"{_httpParams.RequestUri} = {e.Message}";
                        Log("API Json Exception", apiLogModel.ResponseJson);
                    }

                    // Decrements before the check, so the exception escapes on the last allowed
                    // attempt.
                    if (--_httpParams.Retry == 0) throw;
                }
                catch (Exception e)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.ResponseJson = e.Message;
                        Log("API Json Exception", $"{_httpParams.RequestUri} = {e.Message}");
                    }

                    if (--_httpParams.Retry == 0) throw;
                }
                finally
                {
                    httpClient?.Dispose();
                }
            }
            Log("API Json", $"{_httpParams.RequestUri} Request nhiều lần không có giá trị");

            throw new TimeoutException("Request nhiều lần không có giá trị");
        }
        
        /// <summary>
        /// Stripped from both ends of a RestSharp response body before deserializing; TrimStart and
        /// TrimEnd remove every leading and trailing double quote, not just one.
        /// </summary>
        private static readonly char[] QuotationMarks = { '"' };
        private static readonly string TimeNowKeyHeader = "TimeNow";
        /// <summary>
        /// The body is serialized once and reused on every attempt. Each failure other than 404
        /// uses up one unit of Retry. When Retry reaches 0, the last error message is rethrown as
        /// TimeoutException, which DoRequest maps to ErrorCode.TimeOut.
        /// </summary>
        public async Task<TResult> PostAsyncByRestSharp<TResult>(object data) where TResult : class, new()
        {
            var jsonData = JsonConvert.SerializeObject(data);
            while (_httpParams.Retry > 0)
            {
                var apiLogModel = new ApiLogModel();
                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.Url = _httpParams.Url;
                    apiLogModel.Key = _httpParams.RequestUri;
                    NetStore.AddApiLog(apiLogModel);
                }

                try
                {
                    // The endpoint is Url + "/" + RequestUri, for example Url followed by
                    // /api/Login.
                    var client = new RestClient(_httpParams.Url + "/" + _httpParams.RequestUri)
                    {
                        Timeout = _httpParams.Timeout
                    };
                    var request = new RestRequest(Method.POST).AddJsonBody(jsonData);
                    StringBuilder strHeader = null;
                    if (_httpParams.RequestHeaders != null && _httpParams.RequestHeaders.Count > 0)
                    {
                        strHeader = new StringBuilder("Header:[");
                        foreach (var header in _httpParams.RequestHeaders)
                        {
                            request.AddHeader(header.Key, header.Value);
                            strHeader.Append("{" + header.Key + ":" + header.Value + "}");
                        }

                        strHeader.Append("]");
                    }

                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestHeaders = strHeader?.ToString();
                        apiLogModel.RequestJson = jsonData;
                        Log("API-RestSharpRequest",
                            $"{client.BaseUrl}?{apiLogModel.RequestJson}{apiLogModel.RequestHeaders}");
                    }

                    var result = await client.ExecuteAsync(request, default(CancellationToken));

                    // A 404 throws HttpStatusException. Otherwise the transport error is rethrown
                    // if there is one, else the response body becomes the exception message.
                    if (!result.IsSuccessful)
                    {
                        if (result.StatusCode == HttpStatusCode.NotFound)
                            throw new HttpStatusException(HttpStatusCode.NotFound, $"Api Not Found 404");

                        if (result.ErrorException != null) throw result.ErrorException;

                        throw new Exception(result.Content);
                    }

                    var content = result.Content;

                    content = content.TrimStart(QuotationMarks).TrimEnd(QuotationMarks);
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.ResponseJson = content;
                        Log("TAG-API", _httpParams.RequestUri + " RestSharpResponse = " + apiLogModel.ResponseJson);
                    }

                    var response = default(TResult);
                    // An empty or whitespace body returns default(TResult), null for this class
                    // constraint, which DoRequest reports as NullableResult.
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        response = JsonConvert.DeserializeObject<TResult>(content, _defaultSettings);
                    }
                    
                    return response;
                }
                catch (HttpStatusException e)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestJson = e.Message;
                        Log("API-RestSharpResponse", _httpParams.RequestUri + " Exception: " + e.Message);
                    }

                    // A 404 is rethrown at once, without using up Retry.
                    throw;
                }
                catch (Exception e)
                {
                    if (!_httpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestJson = e.Message;
                        Log("API-RestSharpResponse", $"{_httpParams.RequestUri} Exception: {e.Message}");
                    }

                    Log("API-RestSharpResponse Exception", $"_httpParams.Retry: {_httpParams.Retry}");
                    // With HttpParams' default Retry of 1, a single failure ends the loop here.
                    if (--_httpParams.Retry == 0) throw new TimeoutException(e.Message);
                }
            }
            Log("API-RestSharpResponse", $"{_httpParams.RequestUri} Exception: Request nhiều lần không có giá trị");

            throw new TimeoutException("Request nhiều lần không có giá trị");
        }

        
        /// <summary>
        /// Same routing as HttpJsonAction.Log: the file when IsWriteLogApi is set, debug output
        /// otherwise.
        /// </summary>
        public static void Log(string tag, object log, Exception e = null)
        {
            if (NetStore.Current.IsWriteLogApi)
                Logger.WriteFile(tag, log, e);
            else
                Logger.Debug(tag, log, e);
        }
    }
}
