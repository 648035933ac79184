/*
 * Fluent client for the search service. A subclass fixes the route; callers chain setters that
 * fill a shared HttpParams and the callbacks, hand over the request with OnSubscribe, and start it
 * with OnComplete or Post. OnComplete runs RequestObject, which shows the optional wait UI and
 * calls RequestSharpByJson to send the body as a GET query string or as a JSON POST/PUT with
 * reflected headers. It then queues one of the error, no-result or completed callbacks, followed
 * by the finish action, on the main thread. Post uses the same transport but returns the
 * HttpResponse instead of calling back.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Shared.Connect.Model;
using Shared.Core.Log;
using RestSharp;
using Shared.Core.Dialog;
using Shared.Core.Widget;
using Shared.Connect.ApiCore;
using Xamarin.Essentials;
using System.Text;
using Shared.Core.Extender;
using System.Collections.Generic;
using System.Reflection;
using Shared.Connect.Constant;

namespace Shared.Connect.BASearch
{

    public abstract class AbstractSearchServiceAction<TRequest, TResult> where TRequest : class, new()
    where TResult : class, new()
    {
        /// <summary>
        /// Shared by every instance, since Log is static.
        /// </summary>
        private const string Tag = "BaSearchHttpJsonAction";
        private Action<HttpResponse<TResult>> _noResultAction;
        private Predicate<HttpResponse<TResult>> _isFail;
        private Predicate<HttpResponse<TResult>> _isNoResult;
        private Action _finishAction;
        private HttpParams _httpParams;
        private HttpRequest<TRequest, HttpHeader> _request;
        private bool _isWaiting;
        private string _waitingMessage;
        private Action<BAErrorCode, HttpResponse<TResult>> ErrorAction { get; set; }
        /// <summary>
        /// Created on first read, and a blank Url is replaced by NetStore.Current.Http on every
        /// read, so setting Url to empty or whitespace restores the default. The private methods
        /// read _httpParams directly; it is non-null because the constructor reads this property
        /// first.
        /// </summary>
        public HttpParams HttpParams
        {
            get
            {
                if (_httpParams == null)
                {
                    _httpParams = new HttpParams();
                }

                if (string.IsNullOrWhiteSpace(_httpParams.Url))
                {
                    _httpParams.Url = NetStore.Current.Http;
                }

                return _httpParams;
            }
            set => _httpParams = value;
        }

        /// <summary>
        /// The route is resolved in the base constructor, so an override of GetRequestUri runs
        /// before the subclass constructor body and must not rely on the subclass's fields.
        /// </summary>
        protected AbstractSearchServiceAction()
        {
            InitMethodName();
        }

        private void InitMethodName()
        {
            SetRequestUri(GetRequestUri());
        }

        protected virtual string GetRequestUri()
        {
            // Passes the runtime subclass type, not this abstract base, to HttpUtils.GetRouteName.
            return HttpUtils.GetRouteName(GetType());
        }
        /// <summary>
        /// RequestUri forms the endpoint path, and MethodName is given the same value, so the two
        /// always change together here.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> SetRequestUri(string requestUri)
        {
            HttpParams.RequestUri = requestUri;
            HttpParams.MethodName = requestUri;
            return this;
        }

        /// <summary>
        /// A repeated key overwrites the earlier value instead of throwing, as Dictionary.Add
        /// would.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> AddHeader(string key, string value)
        {
            if (HttpParams.RequestHeaders == null)
                HttpParams.RequestHeaders = new Dictionary<string, string>(3);
            if (HttpParams.RequestHeaders.ContainsKey(key))
                HttpParams.RequestHeaders[key] = value;
            else
                HttpParams.RequestHeaders.Add(key, value);
            return this;
        }

        /// <summary>
        /// Sets the flag and the timeout together; the timeout defaults to 10000, which RestClient
        /// reads as milliseconds.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> IsTimeOut(bool b, int timeout = 10000)
        {
            HttpParams.IsTimeout = b;
            HttpParams.Timeout = timeout;
            return this;
        }
        public AbstractSearchServiceAction<TRequest, TResult> OnSubscribeRequestId(long id)
        {
            HttpParams.RequestId = id;
            return this;
        }

        /// <summary>
        /// When set, RequestSharpByJson adds no ApiLogModel to NetStore and writes no request or
        /// response log.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> IsMultiRequest(bool isMulti)
        {
            HttpParams.IsMultiRequest = isMulti;
            return this;
        }

        public AbstractSearchServiceAction<TRequest, TResult> SetUrl(string url)
        {
            HttpParams.Url = url;
            return this;
        }

        public AbstractSearchServiceAction<TRequest, TResult> SetRetry(int count)
        {
            HttpParams.Retry = count;
            return this;
        }

        public AbstractSearchServiceAction<TRequest, TResult> IsWaiting(bool b = true)
        {
            _isWaiting = b;
            return this;
        }

        /// <summary>
        /// With no message set, RequestObject and Post show the plain wait circle instead of the
        /// dialog.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> SetWaitingMessage(string msg)
        {
            _waitingMessage = msg;
            return this;
        }
        /// <summary>
        /// Runs on the main thread after whichever error, no-result or completed callback ends an
        /// OnComplete request; Post never calls it.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> OnFinish(Action action)
        {
            _finishAction = action;
            return this;
        }

        /// <summary>
        /// Yeu cau thuc hien action noi khi Data tra ve khong co item
        /// do người gọi hàm sẽ quy định condition empty
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public AbstractSearchServiceAction<TRequest, TResult> OnNoResult(Action<HttpResponse<TResult>> action)
        {
            _noResultAction = action;
            return this;
        }

        /// <summary>
        /// Registers a predicate, not a handler: a true result sends the response to OnError as
        /// InvalidData, even when the server reported no error.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> IsError(Predicate<HttpResponse<TResult>> action)
        {
            _isFail = action;
            return this;
        }
        /// <summary>
        /// Takes effect only when OnNoResult is also set, and is checked after IsError and before
        /// the server's error code.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> IsNoResult(Predicate<HttpResponse<TResult>> action)
        {
            _isNoResult = action;
            return this;
        }

        /// <summary>
        /// The handler gets the error category first and the response second, and the two can
        /// differ, as in the HttpStatusException catch of RequestObject.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> OnError(Action<BAErrorCode, HttpResponse<TResult>> action)
        {
            ErrorAction = action;
            return this;
        }
        /// <summary>
        /// Must be called before OnComplete, because RequestSharpByJson dereferences this request;
        /// without it, the request ends in OnError with BAErrorCode.Exception.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> OnSubscribe(HttpRequest<TRequest, HttpHeader> data)
        {
            _request = data;
            return this;
        }
        /// <summary>
        /// Copies Body and the Headers reference into a base-typed request. The header object keeps
        /// its runtime type, so the reflection in RequestSharpByJson still sends every property of
        /// THeader.
        /// </summary>
        public AbstractSearchServiceAction<TRequest, TResult> OnSubscribe<THeader>(
            HttpRequest<TRequest, THeader> data) where THeader : HttpHeader
        {
            _request = new HttpRequest<TRequest, HttpHeader>
            {
                Body = data.Body,
                Headers = data.Headers,
            };
            return this;
        }

        /// <summary>
        /// Each overload adapts the caller's delegate to the three-argument form that RequestObject
        /// expects; a null delegate still runs the request and the finish action.
        /// </summary>
        public async Task OnComplete(Action<TResult> action)
        {
            await RequestObject((result, httpAction, requestId) => { action?.Invoke(result); });
        }

        public async Task OnComplete(Action<TResult, long> action)
        {
            await RequestObject((result, httpAction, requestId) => { action?.Invoke(result, requestId); });
        }

        /// <summary>
        /// Yêu cầu chạy thread quá trình xch data , gọn code hơn
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public async Task OnComplete(Action<TResult, AbstractSearchServiceAction<TRequest, TResult>> action)
        {
            await RequestObject((result, httpAction, requestId) =>
            {
                action?.Invoke(result, httpAction);
            });
        }

        public async Task OnComplete(Action<TResult, AbstractSearchServiceAction<TRequest, TResult>, long> action)
        {
            await RequestObject((result, httpAction, requestId) =>
            {
                action?.Invoke(result, httpAction, requestId);
            });
        }

        /// <summary>
        /// Builds a fallback response only when none is given; the error handler and the finish
        /// action are queued to the main thread in that order.
        /// </summary>
        private void ProcessErrorAction(BAErrorCode state, HttpResponse<TResult> result)
        {
            if (result == null)
            {
                result = new HttpResponse<TResult>()
                {
                    ErrorCode = state,
                    Status = false,
                    RequestId = _httpParams.RequestId
                };
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                ErrorAction?.Invoke(state, result);
                _finishAction?.Invoke();
            });
        }

        /// <summary>
        /// Invokes _noResultAction without a null check, so callers test it first, as RequestObject
        /// does.
        /// </summary>
        private void ProcessNoResultAction(HttpResponse<TResult> result)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _noResultAction.Invoke(result);
                _finishAction?.Invoke();
            });
        }

        private async Task RequestObject(
            Action<TResult, AbstractSearchServiceAction<TRequest, TResult>, long> completedAction = null)
        {
            if (_isWaiting)
            {
                if (!string.IsNullOrWhiteSpace(_waitingMessage))
                {
                    await WaitDialog.Show(_waitingMessage);
                }
                else
                {
                    await WaitCircle.Show();
                }
            }

            try
            {
                // The tag embeds the RequestId; for example, RequestId 7 gives TAG-API
                // SharpJson(7).
                HttpParams.LogTag = $"TAG-API SharpJson({HttpParams.RequestId})";
                var response = await RequestSharpByJson<HttpResponse<TResult>>(_request);
                
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // A null result, such as a body of JSON null, goes to the no-result handler when
                // one is set, otherwise to OnError as NullableResult.
                if (response == null)
                {
                    if (_noResultAction != null)
                    {
                        ProcessNoResultAction(new HttpResponse<TResult>()
                        {
                            ErrorCode = BAErrorCode.NoResult,
                            Status = false,
                            RequestId = _httpParams.RequestId
                        });
                        return;
                    }

                    ProcessErrorAction(BAErrorCode.NullableResult, new HttpResponse<TResult>()
                    {
                        ErrorCode = BAErrorCode.NullableResult,
                        Status = false,
                        RequestId = _httpParams.RequestId
                    });
                    return;
                }

                // The caller's predicates run before the server's error code, so a response with
                // an error code can still end as InvalidData or as no-result. For example,
                // errorcode Exception together with an IsNoResult that returns true reaches the
                // no-result handler, not OnError.
                if (_isFail != null && _isFail(response))
                {
                    ProcessErrorAction(BAErrorCode.InvalidData, response);
                    return;
                }
                if (_noResultAction != null && _isNoResult != null && _isNoResult(response))
                {
                    ProcessNoResultAction(response);
                    return;
                }
                // Only a response that passes both predicates reaches this check, and its own code
                // becomes the error category.
                if (response.ErrorCode != BAErrorCode.NoError)
                {
                    ProcessErrorAction(response.ErrorCode, response);
                    return;
                }

                // On success, only Data is handed on, not the envelope, together with this action
                // and the RequestId.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    completedAction?.Invoke(response.Data, this, HttpParams.RequestId);
                    _finishAction?.Invoke();
                });
            }
            catch (HttpStatusException e)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // The category stays Exception while the response's ErrorCode becomes
                // ApiNotFound404 for a 404, so OnError handlers must read the response to tell the
                // two apart.
                var isErrNotFound = e.StatusCode == HttpStatusCode.NotFound;
                ProcessErrorAction(BAErrorCode.Exception, new HttpResponse<TResult>()
                {
                    ErrorCode = isErrNotFound ? BAErrorCode.ApiNotFound404 : BAErrorCode.Exception,
                    Status = false,
                    RequestId = _httpParams.RequestId
                });
            }
            catch (TimeoutException e)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // Raised by RequestSharpByJson when RestSharp reports a timed-out response.
                ProcessErrorAction(BAErrorCode.TimeOut, new HttpResponse<TResult>()
                {
                    ErrorCode = BAErrorCode.TimeOut,
                    Status = false,
                    RequestId = _httpParams.RequestId
                });
            }
            catch (Exception e)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // Everything else, including a JSON parse failure or a missing OnSubscribe
                // request, is reported as Exception.
                ProcessErrorAction(BAErrorCode.Exception, new HttpResponse<TResult>()
                {
                    ErrorCode = BAErrorCode.Exception,
                    Status = false,
                    RequestId = _httpParams.RequestId
                });
            }
        }

        /// <summary>
        /// Sends one request, with no retry, and either returns the parsed body or throws. It
        /// throws HttpStatusException for a 404, TimeoutException for a timeout, the transport's
        /// own exception, or an Exception holding the response body.
        /// </summary>
        private async Task<TRet> RequestSharpByJson<TRet>(HttpRequest<TRequest, HttpHeader> data) where TRet : class, new()
        {
            var isGetMethod = _httpParams.HttpMethod == System.Net.Http.HttpMethod.Get;
            #region apiLog

            ApiLogModel apiLogModel = new ApiLogModel();
            if (!_httpParams.IsMultiRequest)
            {
                apiLogModel.Url = _httpParams.Url;
                apiLogModel.Key = _httpParams.RequestUri;
                NetStore.AddApiLog(apiLogModel);
            }

            #endregion

            try
            {
                // The route is appended after a single slash: Url base and RequestUri
                // api/v1/internal/search give base/api/v1/internal/search.
                var client = new RestClient(_httpParams.Url + "/" + _httpParams.RequestUri)
                {
                    Timeout = _httpParams.Timeout
                };

                RestRequest request;
                string jsonString;
                if (isGetMethod)
                {
                    request = new RestRequest();
                    UpdateQueryString(request, data.Body);
                    // This string is used only for the log; the query itself is built by
                    // UpdateQueryString.
                    jsonString = data.GetQueryString();
                }
                else
                {
                    // Only Body is serialized, and without _defaultSettings; the headers travel as
                    // HTTP headers.
                    jsonString = JsonConvert.SerializeObject(data.Body);
                    // Every method other than GET and PUT goes out as POST.
                    Method method = Method.POST;
                    if (_httpParams.HttpMethod == System.Net.Http.HttpMethod.Put)
                        method = Method.PUT;
                    request = new RestRequest(method);
                    request.AddJsonBody(jsonString);
                }

                //Set Header
                StringBuilder stringBuilderHeader = null;
                if (data.Headers != null)
                {
                    stringBuilderHeader = new StringBuilder("Header:[");
                    // Each public property of the header's runtime type becomes one HTTP header. A
                    // property without JsonProperty, or with a null value, throws inside the try
                    // and is logged and skipped, so ApiKey is sent only when it has a value.
                    foreach (var propertyInfo in data.Headers.GetType().GetProperties())
                    {
                        try
                        {
                            var keyHeader = propertyInfo.GetCustomAttribute<JsonPropertyAttribute>().PropertyName ?? propertyInfo.Name;
                            request.AddHeader(keyHeader, propertyInfo.GetValue(data.Headers, null).ToString());
                            // The log lists header names with their values masked as ***.
                            stringBuilderHeader.Append("{" + keyHeader + ":***}");
                        }
                        catch (Exception e)
                        {
                            Log("data.Headers => propertyInfo.Name = " + propertyInfo.Name + "; e = " + e.Message);
                        }
                    }

                    stringBuilderHeader.Append("]");
                }

                #region apiLogModel

                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.RequestHeaders = stringBuilderHeader?.ToString();
                    apiLogModel.RequestJson = jsonString;
                    Log($"{client.BaseUrl}?{apiLogModel.RequestJson}{apiLogModel.RequestHeaders}");
                }

                #endregion

                // The token comes from a new source that nothing cancels, so only the RestClient
                // timeout can end a stalled call.
                var response = await client.ExecuteAsync(request, new System.Threading.CancellationTokenSource().Token);
                if (!response.IsSuccessful)
                {
                    // The 404 check comes before the timeout check, so a not-found reply never
                    // becomes a TimeoutException.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        throw new HttpStatusException(HttpStatusCode.NotFound, "Api Not Found 404");
                    }
                    if (response.ResponseStatus == ResponseStatus.TimedOut)
                    {
                        throw new TimeoutException(response.ErrorMessage);
                    }
                    if (response.ErrorException != null)
                    {
                        throw response.ErrorException;
                    }
                    throw new Exception(response.Content);
                }

                var jsonData = response.Content;
                // Every leading and trailing double quote is stripped, so a body wrapped in quotes
                // is parsed as the bare content.
                jsonData = jsonData.TrimStart(QuotationMarks).TrimEnd(QuotationMarks);
                #region apiLog

                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.ResponseJson = jsonData;
                    Log($"{_httpParams.RequestUri} Response = {apiLogModel.ResponseJson}");
                }

                #endregion
                // Parsed with _defaultSettings: camel-case names, dates converted to local time,
                // and nulls ignored.
                return JsonConvert.DeserializeObject<TRet>(
                    jsonData, _defaultSettings);
            }
            catch (HttpStatusException ex)
            {
                // Both catches record the message in the ApiLogModel and rethrow unchanged,
                // leaving the mapping to the caller.
                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.RequestJson = ex.Message;
                    Log($"Exception: " + ex.Message);
                }

                throw;
            }
            catch (Exception ex)
            {
                if (!_httpParams.IsMultiRequest)
                {
                    apiLogModel.RequestJson = ex.Message;
                    Log($"Exception: " + ex.Message);
                }

                throw;
            }
        }


        /// <summary>
        /// Each public property becomes a query parameter. Properties without JsonProperty or with
        /// null values fail, are logged, and are skipped. Values are URL-encoded by RestSharp.
        /// </summary>
        private static void UpdateQueryString(RestRequest request, object obj)
        {
            foreach (var propertyInfo in obj.GetType().GetProperties())
            {
                try
                {
                    var parameterName = propertyInfo.GetCustomAttribute<JsonPropertyAttribute>().PropertyName;
                    request.AddParameter(parameterName ?? propertyInfo.Name,
                        propertyInfo.GetValue(obj, null).ToString());
                }
                catch (Exception e)
                {
                    Log("UpdateQueryString Mapping => propertyInfo.Name = " + propertyInfo.Name + "; e = " + e.Message);
                }
            }
        }

        /// <summary>
        /// Returns the outcome instead of calling back. It uses the given request, not the one from
        /// OnSubscribe, and never calls OnError, OnNoResult or the finish action.
        /// </summary>
        public async Task<HttpResponse<TResult>> Post(HttpRequest<TRequest, HttpHeader> request)
        {
            try
            {
                if (_isWaiting)
                {
                    if (!string.IsNullOrWhiteSpace(_waitingMessage))
                    {
                        await WaitDialog.Show(_waitingMessage);
                    }
                    else
                    {
                        await WaitCircle.Show();
                    }
                }

                // The POST method stays set on HttpParams for any later call on this instance.
                _httpParams.HttpMethod = System.Net.Http.HttpMethod.Post;
                var data = await RequestSharpByJson<HttpResponse<TResult>>(request);
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                if (data == null)
                {
                    return new HttpResponse<TResult>()
                    {
                        ErrorCode = BAErrorCode.NullableResult,
                        RequestId = _httpParams.RequestId
                    };
                }

                // A server error returns a fresh response with only the code and the RequestId, so
                // the server's Data is dropped.
                if (data.ErrorCode != BAErrorCode.NoError)
                {
                    return new HttpResponse<TResult>()
                    {
                        ErrorCode = data.ErrorCode,
                        RequestId = _httpParams.RequestId
                    };
                }

                return data;
            }
            catch (HttpStatusException ex)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                var isErrNotFound = ex.StatusCode == HttpStatusCode.NotFound;

                return new HttpResponse<TResult>()
                {
                    ErrorCode = isErrNotFound ? BAErrorCode.ApiNotFound404 : BAErrorCode.Exception,
                    RequestId = _httpParams.RequestId
                };
            }
            catch (Exception e)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // Any failure other than HttpStatusException, timeouts included, is returned as
                // NullableResult rather than Exception.
                return new HttpResponse<TResult>()
                {
                    ErrorCode = BAErrorCode.NullableResult,
                    RequestId = _httpParams.RequestId
                };
            }
        }

        private static void Log(object log, Exception e = null)
        {
            Logger.Debug(Tag, log, e);
        }

        private static readonly char[] QuotationMarks = { '"' };

        private readonly JsonSerializerSettings _defaultSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            DateTimeZoneHandling = DateTimeZoneHandling.Local,
            NullValueHandling = NullValueHandling.Ignore
        };
    }

    /// <summary>
    /// Data is the payload passed to the OnComplete callbacks.
    /// </summary>
    public class HttpResponse<T> : HttpResponseNoData
    {
        [JsonProperty("Data")] public T Data { get; set; }
    }

    public class HttpResponseNoData
    {
        [JsonProperty("errorcode")] public BAErrorCode ErrorCode { get; set; }

        [JsonProperty("state")] public bool Status { get; set; }

        [JsonProperty("RequestId")] public long RequestId { get; set; }
    }

    /// <summary>
    /// Headers are sent as HTTP headers, and Body as the query string or the JSON body.
    /// </summary>
    public class HttpRequest<TBody, THeader>
        where TBody : class, new()
        where THeader : HttpHeader
    {
        [JsonProperty("Headers")] public THeader Headers { get; set; }

        [JsonProperty("Body")] public TBody Body { get; set; }
    }

    /// <summary>
    /// ApiKey goes out as an HTTP header named ApiKey whenever it is not null.
    /// </summary>
    public class HttpHeader
    {
        [JsonProperty("ApiKey")] public string ApiKey { get; set; }
    }
}
