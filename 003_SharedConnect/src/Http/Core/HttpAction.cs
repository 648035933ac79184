/*
 * Wraps one POST call in a chainable, callback-driven object. A derived class names its endpoint,
 * and callers chain settings (headers, timeout, retries, encryption, waiting dialog) and handlers,
 * pass the request through OnSubscribe, then await an OnComplete overload. Settings collect in a
 * lazily created HttpParams whose Url falls back to NetStore.Current.Http. RequestObject sends
 * through HttpService, choosing the RestSharp or HttpClient path by IsTimeout, and routes the
 * outcome to the error, timeout, no-result or completion handler on the main thread. FinishAction
 * runs once whether the call succeeds, fails or yields no result, so handlers must be set before
 * OnComplete is awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Connect.ApiCore;
using Shared.Connect.Model;
using Shared.Connect.SerializeByte;
using Shared.Core;
using Shared.Core.Log;
using Xamarin.Essentials;

namespace Shared.Connect.Http.Core
{
    public abstract class HttpAction<TRequest, TResult> where TRequest : class, new()
        where TResult : class, new()
    {
        /// <summary>
        /// Phương thức cẩn call ack to client
        /// </summary>
        public Action<ErrorCode, TResult> ErrorAction { get; private set; }

        /// <summary>
        /// When set, a timeout from the service comes here instead of ErrorAction; when null,
        /// timeouts reach ErrorAction with ErrorCode.TimeOut.
        /// </summary>
        public Action<ErrorCode> TimeoutAction { get; private set; }

        protected Action StartAction;
        protected Action<TResult> NoResultAction;
        /// <summary>
        /// Consulted only for a non-null response; returning true sends that response to
        /// ErrorAction as InvalidData.
        /// </summary>
        protected Predicate<TResult> IsErrorProp;

        /// <summary>
        /// Used only when NoResultAction is also set; with either one missing, a matching response
        /// goes to the completion handler instead.
        /// </summary>
        protected Predicate<TResult> IsNoResultProp;
        protected Action FinishAction;

        /// <summary>
        /// Lặp đi lặp lại cho đến thành công và họp dữ liệu
        /// </summary>
        protected bool IsLooper;
        /// <summary>
        /// Default prefix of RequestUri; a derived class can change it by overriding
        /// GetPrefixMethodName.
        /// </summary>
        private  const string ApiLink = "api/";
        /// <summary>
        /// Splitting the class name on "Controller" keeps the text before it, e.g. "FooController"
        /// gives "Foo"; a name without it is kept whole.
        /// </summary>
        private static readonly string[] ControllerApi = { "Controller" };

        private HttpParams _httpParams;
        /// <summary>
        /// Creates the params on first read and refills a blank Url from NetStore.Current.Http on
        /// every read, so SetUrl with blank text falls back to the store value.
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
        /// Set by OnSubscribe; if that is never called it stays null, and HttpService then sends an
        /// envelope whose Param is null.
        /// </summary>
        protected TRequest HttpActionRequest;

        private static readonly IDictionary<string, long> Dictionary = new Dictionary<string, long>();

        /// <summary>
        /// Overwritten with the current DateTime ticks each time RequestObject starts.
        /// </summary>
        public long Id { get; set; }

        protected bool IsWaitingProp;
        protected string WaitingMessage;

        /// <summary>
        /// Calls the virtual GetMethodName during base construction, so an override runs before the
        /// derived constructor body and must not depend on fields set there.
        /// </summary>
        protected HttpAction()
        {
            InitMethodName();
        }

        private void InitMethodName()
        {
            SetMethodName(GetMethodName());
        }

        public virtual string GetMethodName()
        {
            // Example: "SyncDataBaWayController" would give "SyncDataBaWay"; that class overrides
            // this to supply its own casing.
            return GetType().Name.Split(ControllerApi, StringSplitOptions.None)[0];
        }

        /// <summary>
        /// An existing key has its value replaced, so the last call for a key wins; the dictionary
        /// starts with room for three entries.
        /// </summary>
        public HttpAction<TRequest, TResult> AddHeader(string key, string value)
        {
            HttpParams.RequestHeaders ??= new Dictionary<string, string>(3);

            if (HttpParams.RequestHeaders.ContainsKey(key))
            {
                HttpParams.RequestHeaders[key] = value;
            }
            else
            {
                HttpParams.RequestHeaders.Add(key, value);
            }

            return this;
        }

        /// <summary>
        /// Milliseconds, as both HttpService paths read it.
        /// </summary>
        public HttpAction<TRequest, TResult> SetTimeout(int timeout)
        {
            HttpParams.Timeout = timeout;
            return this;
        }

        public HttpAction<TRequest, TResult> IsMultiRequest(bool isMulti)
        {
            HttpParams.IsMultiRequest = isMulti;
            return this;
        }

        /// <summary>
        /// Writes the backing field directly, which the constructor already created through
        /// SetMethodName; the id is handed back to completion handlers that take a long.
        /// </summary>
        public HttpAction<TRequest, TResult> OnSubscribeId(long id)
        {
            _httpParams.RequestId = id;
            return this;
        }

        /// <summary>
        /// RequestUri is prefix plus name, e.g. "api/" + "SyncDataBAWay" gives "api/SyncDataBAWay";
        /// calling this again replaces both values.
        /// </summary>
        public void SetMethodName(string methodName)
        {
            HttpParams.MethodName = methodName;
            HttpParams.RequestUri = GetPrefixMethodName() + methodName;
        }

        public virtual string GetPrefixMethodName()
        {
            return ApiLink;
        }

        public HttpAction<TRequest, TResult> SetUrl(string url)
        {
            HttpParams.Url = url;
            return this;
        }

        public virtual string GetUrl()
        {
            return HttpParams.Url;
        }

        /// <summary>
        /// HttpService loops while Retry is above zero and decrements this same HttpParams on each
        /// failed attempt. A count of 0 or less therefore throws a TimeoutException without
        /// sending, and reusing the action starts from whatever count the last run left.
        /// </summary>
        public HttpAction<TRequest, TResult> SetRetry(int count)
        {
            HttpParams.Retry = count;
            return this;
        }

        /// <summary>
        /// A non-blank WaitingMessage shows WaitDialog with that text, otherwise WaitCircle; the
        /// popup is dismissed after the response or after an exception.
        /// </summary>
        public HttpAction<TRequest, TResult> IsWaiting(bool b = true)
        {
            IsWaitingProp = b;
            return this;
        }

        /// <summary>
        /// Besides the timeout, the flag makes RequestObject use PostAsyncByRestSharp instead of
        /// PostAsync; the default timeout is 10000 ms.
        /// </summary>
        public HttpAction<TRequest, TResult> IsTimeOut(bool b, int timeout = 10000)
        {
            HttpParams.IsTimeout = b;
            HttpParams.Timeout = timeout;
            return this;
        }

        public HttpAction<TRequest, TResult> SetWaitingMessage(string msg)
        {
            WaitingMessage = msg;
            return this;
        }

        public HttpAction<TRequest, TResult> OnStart(Action action)
        {
            StartAction = action;
            return this;
        }

        public HttpAction<TRequest, TResult> OnFinish(Action action)
        {
            FinishAction = action;
            return this;
        }

        public HttpAction<TRequest, TResult> OnNoResult(Action<TResult> action)
        {
            NoResultAction = action;
            return this;
        }
        /// <summary>
        /// result mặc định cho giá trị lỗi là null
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> IsError(Predicate<TResult> action)
        {
            IsErrorProp = action;
            return this;
        }
        /// <summary>
        /// result mặc định cho giá trị lỗi là null
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> IsNoResult(Predicate<TResult> action)
        {
            IsNoResultProp = action;
            return this;
        }
        /// <summary>
        /// Chỉ là lỗi và không có gía trị
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> OnError(Action<ErrorCode, TResult> action)
        {
            ErrorAction = action;
            return this;
        }

        public HttpAction<TRequest, TResult> OnTimeOut(Action<ErrorCode> action)
        {
            TimeoutAction = action;
            return this;
        }

        /// <summary>
        /// Phương thức cho phép submit lại khi gặp lỗi nhưng không bị block
        /// </summary>
        /// <param name="isLooper"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> SetLooper(bool isLooper)
        {
            IsLooper = isLooper;
            return this;
        }

        /// <summary>
        /// Coá phai maskcode khong
        /// </summary>
        /// <param name="isCrypt"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> SetCrypt(bool isCrypt)
        {
            HttpParams.IsCrypt = isCrypt;
            return this;
        }

        /// <summary>
        /// Post du lieu len server
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public HttpAction<TRequest, TResult> OnSubscribe(TRequest data)
        {
            HttpActionRequest = data;
            return this;
        }

        /// <summary>
        /// Callback dữ liệu ,
        /// </summary>
        /// <param name="action"></param>
        public async Task OnComplete(Action<TResult> action)
        {
            await RequestObject((result, httpAction, requestId) =>
            {
                action?.Invoke(result);
            });
        }

        /// <summary>
        /// Sends the request only for its effects on the other handlers; a successful response is
        /// dropped.
        /// </summary>
        public async Task OnComplete()
        {
            await RequestObject((result, httpAction, requestId) =>
            {
            });
        }

        /// <summary>
        /// The handler also receives this action and the RequestId set by OnSubscribeId.
        /// </summary>
        public async Task OnComplete(Action<TResult, HttpAction<TRequest, TResult>, long> action)
        {
            await RequestObject(action);
        }

        public async Task OnComplete(Action<TResult, long> action)
        {
            await RequestObject((result, httpAction, id) =>
            {
                action?.Invoke(result, id);
            });
        }

        /// <summary>
        /// Queues the handler on the main thread and returns at once; the exception path passes
        /// only a code, so its result is the default null.
        /// </summary>
        public void ProcessErrorAction(ErrorCode state = ErrorCode.InvalidData, TResult result = null)
        {
          MainThread.BeginInvokeOnMainThread(() =>
            {
                ErrorAction?.Invoke(state, result);
            });
        }

        /// <summary>
        /// Gọi tới server, nếu thành công dữ liệu được trả ở hàm completedaction
        /// còn lỗi được trả về ở tất cả còn lại
        /// </summary>
        /// <param name="completedAction"></param>
        /// <returns></returns>
        private async Task RequestObject(Action<TResult, HttpAction<TRequest, TResult>, long> completedAction = null)
        {
            // Ticks from the local clock give each run a fresh Id.
            Id = DateTime.Now.Ticks;
            HttpException exception = null;
            // Runs on the calling thread before any waiting dialog appears.
            StartAction?.Invoke();

            if (IsWaitingProp)
            {
                if (!string.IsNullOrWhiteSpace(WaitingMessage))
                    await Shared.Core.Dialog.WaitDialog.Show(WaitingMessage);
                else
                    await Shared.Core.Dialog.WaitCircle.Show();
            }

            try
            {
                // The service keeps this same HttpParams, so its Retry decrements stay on the
                // action.
                var httpService = new HttpService(HttpParams);
                TResult response;

                // Reading the field is safe here because the HttpParams getter on the line above
                // has created it.
                if (_httpParams.IsTimeout)
                {
                    response = await httpService.PostAsyncByRestSharp<TResult>(HttpActionRequest);
                }
                else
                {
                    response = await httpService.PostAsync<TResult>(HttpActionRequest);
                }

                // Dismissal for the success path; the exception path dismisses separately below,
                // so the popup closes exactly once either way.
                if (IsWaitingProp)
                {
                    await Shared.Core.Widget.LfPopupPage.DismissAsync();
                }

                // A null response, which HttpService returns for a blank body, counts as an error
                // even when no IsError predicate is set.
                if (response == null || IsErrorProp != null && IsErrorProp.Invoke(response))
                {
                    ProcessErrorAction(ErrorCode.InvalidData, response);
                    FinishAction?.Invoke();
                    return;
                }

                // Example: with both OnNoResult and IsNoResult set and the predicate true, only
                // NoResultAction runs and the completion handler is skipped.
                if (NoResultAction != null && IsNoResultProp != null && IsNoResultProp.Invoke(response))
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        NoResultAction.Invoke(response);
                    });
                    FinishAction?.Invoke();
                    return;
                }

                // The completion handler is queued to the main thread; when this runs off the main
                // thread, FinishAction below may fire before the handler.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    completedAction?.Invoke(response, this, _httpParams.RequestId);
                });
            }
            catch (HttpStatusException ex)
            {
                // HttpService throws HttpStatusException only for a 404, and TimeoutException once
                // retries are used up; anything else maps to ErrorCode.Exception.
                exception = new HttpException(ErrorCode.ApiNotFound404, ex);
            }
            catch (TimeoutException ex)
            {
                exception = new HttpException(ErrorCode.TimeOut, ex);
            }
            catch (Exception ex)
            {
                exception = new HttpException(ErrorCode.Exception, ex);
            }

            if (exception != null)
            {
                Log("API", $"RequestObject Exception: {exception.Message}, StatusCode = {exception.StatusCode}");
                if (IsWaitingProp)
                {
                    await Shared.Core.Widget.LfPopupPage.DismissAsync();
                }

                // A timeout goes to TimeoutAction when one is set; every other case, and timeouts
                // without it, go to ErrorAction with a null result.
                if (TimeoutAction != null && exception.StatusCode == ErrorCode.TimeOut)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        TimeoutAction?.Invoke(ErrorCode.TimeOut);
                    });
                }
                else
                {
                    ProcessErrorAction(exception.StatusCode);
                }
            }

            // Runs on every path; the early returns for error and no-result run it before they return.
            FinishAction?.Invoke();
        }

        /// <summary>
        /// Writes to the log file when NetStore.Current.IsWriteLogApi is set, otherwise to debug
        /// output.
        /// </summary>
        protected void Log(string tag, object log, Exception e = null)
        {
            if (NetStore.Current.IsWriteLogApi)
                Logger.WriteFile(tag, log, e);
            else
            {
                Logger.Debug(tag, log, e);
            }
        }

        /// <summary>
        /// Skips the handler pipeline: no dialogs, callbacks or RestSharp path. Any exception,
        /// including a 404 or used-up retries, is logged and becomes a null return, so null means
        /// either failure or a blank body.
        /// </summary>
        public async Task<TResult> Post(TRequest request)
        {
            TResult result = null;

            try
            {
                result = await new HttpService(HttpParams).PostAsync<TResult>(request);
            }
            catch (Exception ex)
            {
                Logger.Debug("API Error -" + HttpParams.RequestUri, ex.Message);
            }

            return result;
        }
    }
}
