/*
 * Runs one JSON API call that a subclass describes and reports the outcome through callbacks. The
 * constructor points HttpParams at NetStore.Current.Http and names the endpoint after the subclass
 * type. Fluent setters then fill in HttpParams, the request and the callbacks, and a terminal
 * OnComplete, OnResponse or OnResponseData call sends it. RequestObject sends through DoRequest,
 * RequestSharpByJson and HttpJsonService.PostAsyncByRestSharp, which turn every failure into an
 * HttpResponse with an ErrorCode. It then routes the result to the expired-login handler,
 * ErrorAction, NoResultAction or the completion callback, queued on the main thread. Post sends
 * without that routing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Shared.Connect.Model;
using Shared.Core;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Essentials;

namespace Shared.Connect.ApiCore
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public abstract class HttpJsonAction<TRequest, TResult>
        where TRequest : class, new()
        where TResult : class, new()
    {
        /// <summary>
        /// Header name that RequestObject fills with NetStore.Current.Language before every send.
        /// </summary>
        private const string LanguageHeaderKey = "Language";
        /// <summary>
        /// Called instead of the completion callback when _isNoResult matches; both must be set for
        /// the no-result branch to run.
        /// </summary>
        protected Action<HttpResponse<TResult>> NoResultAction;

        /// <summary>
        /// Optional check on a response that arrived without an error code; a true result turns it
        /// into ErrorCode.InvalidData.
        /// </summary>
        protected Predicate<HttpResponse<TResult>> IsFail;
        protected Predicate<HttpResponse<TResult>> _isNoResult;

        /// <summary>
        /// Runs on the main thread after the error, no-result or completion callback, but not when
        /// the expired-login handler takes the response.
        /// </summary>
        protected Action FinishAction;
        /// <summary>
        /// Invoked on the calling thread, before the wait dialog and the request.
        /// </summary>
        protected Action StartAction;

        /// <summary>
        /// When true, RequestObject and Post show WaitDialog with _waitingMessage during the
        /// request and dismiss it afterwards.
        /// </summary>
        protected bool _isWaiting = false;
        protected string _waitingMessage = null;
        private Action<ErrorCode, HttpResponse<TResult>> ErrorAction { get; set; }

        public TRequest Request { get; private set; }
        public HttpResponse<TResult> Response { get; private set; }
        
        public HttpParams HttpParams { get; set; }


        /// <summary>
        /// Url is read from NetStore.Current.Http once, at construction; SetUrl overrides it for
        /// this instance's HttpParams.
        /// </summary>
        protected HttpJsonAction()
        {
            HttpParams = new HttpParams
            {
                Url = NetStore.Current.Http,
            };
            // Gives every subclass a default RequestUri of api/ plus its type name cut at the
            // first Controller, so LoginController becomes api/Login.
            InitMethodName();
        }

        private void InitMethodName()
        {
            SetMethodName(GetMethodName());
        }

        /// <summary>
        /// Virtual and called from the base constructor, so an override runs before the subclass
        /// constructor body and cannot rely on fields that body sets.
        /// </summary>
        protected virtual string GetMethodName()
        {
            return HttpUtils.GetMethodName(GetType());
        }

        /// <summary>
        /// Creates the header dictionary on first use and overwrites an existing key, so repeated
        /// calls, such as the Language header added on every request, never duplicate a header.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> AddHeader(string key, string value)
        {
            HttpParams.RequestHeaders ??= new System.Collections.Generic.Dictionary<string, string>(3);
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
        /// Timeout in milliseconds for each attempt; HttpParams defaults it to 10000.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> SetTimeout(int timeout)
        {
            HttpParams.Timeout = timeout;
            return this;
        }

        /// <summary>
        /// When true, HttpJsonService neither adds an API log entry nor writes request and response
        /// log lines.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> IsMultiRequest(bool isMulti)
        {
            HttpParams.IsMultiRequest = isMulti;
            return this;
        }
		
        /// <summary>
        /// HttpJsonService posts to Url + "/" + RequestUri, so SetMethodName("Login") targets
        /// Url/api/Login.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> SetMethodName(string methodName)
        {
            HttpParams.MethodName = methodName;
            HttpParams.RequestUri = "api/" + methodName;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> SetUrl(string url)
        {
            HttpParams.Url = url;
            return this;
        }

        /// <summary>
        /// Number of attempts HttpJsonService makes; it decrements HttpParams.Retry itself on each
        /// failed attempt. With 0 or less, no request is sent and DoRequest reports
        /// ErrorCode.TimeOut.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> SetRetry(int count)
        {
            HttpParams.Retry = count;
            return this;
        }
        
        public HttpJsonAction<TRequest, TResult> IsWaiting(bool waiting = true)
        {
            _isWaiting = waiting;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> SetWaitingMessage(string msg)
        {
            _waitingMessage = msg;
            return this;
        }
        
        public HttpJsonAction<TRequest, TResult> OnStart(Action action)
        {
            StartAction = action;
            return this;
        }

        /// <summary>
        /// RequestId is copied into every error response DoRequest builds and is passed to the
        /// three-argument OnComplete callback.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> OnSubscribeId(long id)
        {
            HttpParams.RequestId = id;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> OnFinish(Action action)
        {
            FinishAction = action;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> OnNoResult(Action<HttpResponse<TResult>> action)
        {
            NoResultAction = action;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> IsError(Predicate<HttpResponse<TResult>> action)
        {
            IsFail = action;
            return this;
        }

        /// <summary>
        /// Has no effect unless OnNoResult also sets an action.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> IsNoResult(Predicate<HttpResponse<TResult>> action)
        {
            _isNoResult = action;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> OnError(Action<ErrorCode, HttpResponse<TResult>> onError)
        {
            ErrorAction = onError;
            return this;
        }

        /// <summary>
        /// Same effect as OnRequest. Request is not created automatically, so without either call
        /// the body is serialized from null.
        /// </summary>
        public HttpJsonAction<TRequest, TResult> OnSubscribe(TRequest request)
        {
            Request = request;
            return this;
        }

        public HttpJsonAction<TRequest, TResult> OnRequest(TRequest data)
        {
            Request = data;
            return this;
        }

        /// <summary>
        /// response.Data may be null here; OnResponseData is the variant that treats a null Data as
        /// an error.
        /// </summary>
        public async Task OnComplete(Action<TResult> onComplete)
        {
            await RequestObject((response, requestId) => { onComplete?.Invoke(response.Data); });
        }
		
        public async Task OnResponse(Action<HttpResponse<TResult>> action)
        {
            await RequestObject((response, requestId) => { action?.Invoke(response); });
        }

        public async Task OnResponseData(Action<TResult> action)
        {
            await RequestObject((response, requestId) =>
            {
                // This runs on the main thread inside RequestObject's completion step, so
                // ErrorAction is called directly and FinishAction still follows it.
                if (response.Data == null)
                {
                    response.ErrorCode = ErrorCode.InvalidData;
                    ErrorAction?.Invoke(response.ErrorCode, response);
                    return;
                }

                action?.Invoke(response.Data);
            });
        }

        public async Task OnComplete(Action<TResult, HttpJsonAction<TRequest, TResult>> action)
        {
            await RequestObject((response, requestId) => { action?.Invoke(response.Data, this); });
        }

        public async Task OnComplete(Action<TResult, HttpJsonAction<TRequest, TResult>, long> action)
        {
            await RequestObject((response, requestId) => { action?.Invoke(response.Data, this, HttpParams.RequestId); });
        }

        /// <summary>
        /// Queues ErrorAction and then FinishAction on the main thread; both are optional.
        /// </summary>
        protected void ProcessErrorAction(HttpResponse<TResult> response)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                ErrorAction?.Invoke(response.ErrorCode, response);
                FinishAction?.Invoke();
            });
        }

        /// <summary>
        /// Only called after RequestObject has checked that NoResultAction is non-null.
        /// </summary>
        protected void ProcessNoResultAction(HttpResponse<TResult> response)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                NoResultAction.Invoke(response);
                FinishAction?.Invoke();
            });
        }

        /// <summary>
        /// Order matters: start callback, wait dialog, Language header, request, dialog dismissal,
        /// then classification. DoRequest never throws, so the try guards only the synchronous
        /// checks. Callbacks queued with BeginInvokeOnMainThread run outside it, and their
        /// exceptions are not caught here.
        /// </summary>
        protected virtual async Task RequestObject(Action<HttpResponse<TResult>, long> completedAction = null)
        {
            StartAction?.Invoke();
            if (_isWaiting) await WaitDialog.Show(_waitingMessage);

            AddHeader(LanguageHeaderKey, NetStore.Current.Language);
            var response = await DoRequest(Request);
            if (_isWaiting) await LfPopupPage.DismissAsync();
            try
            {
                // IsError also returns true for a null response.
                if (response.IsError())
                {
                    // An ExpiredToken (401) response goes to the global expired-login handler when
                    // one is registered, and then neither ErrorAction nor FinishAction runs.
                    if (IsProcessExpiredTokenApi(response)) return;
                    
                    ProcessErrorAction(response);
                    return;
                }
                
                // The version is recorded only for responses that passed the error check.
                UpdateApiVersion(response);

                if (IsFail != null && IsFail.Invoke(response))
                {
                    response.ErrorCode = ErrorCode.InvalidData;
                    response.Message = Strings.InvalidData;
                    ProcessErrorAction(response);
                    return;
                }

                // Checked after IsFail, so a response that both predicates match is reported as
                // InvalidData.
                if (NoResultAction != null && _isNoResult != null && _isNoResult.Invoke(response))
                {
                    ProcessNoResultAction(response);
                    return;
                }

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    completedAction?.Invoke(response, HttpParams.RequestId);
                    FinishAction?.Invoke();
                });
            }
            catch (Exception)
            {
                // Reached when IsFail, _isNoResult or UpdateApiVersion throws. The response is
                // replaced by a new one with ErrorCode.Exception and Strings.ClientError, and its
                // RequestId stays 0.
                ProcessErrorAction(new HttpResponse<TResult>
                {
                    ErrorCode = ErrorCode.Exception,
                    Message = Strings.ClientError
                });
            }
        }

        /// <summary>
        /// Returns true only when NetStore.Current.OnEventExpiredLogin is set and the code is
        /// ExpiredToken; the handler gets the code and message on the main thread.
        /// </summary>
        private bool IsProcessExpiredTokenApi(HttpResponse<TResult> response)
        {
            if (NetStore.Current.OnEventExpiredLogin == null) return false;
            if (response.ErrorCode != ErrorCode.ExpiredToken) return false;
            MainThread.BeginInvokeOnMainThread(() =>
            {
                NetStore.Current.OnEventExpiredLogin(response.ErrorCode, response.Message);
            });
            return true;
        }

        /// <summary>
        /// Only raises the stored version: with 3 stored, a response with 5 sets 5, while 2 or 0
        /// leaves 3.
        /// </summary>
        protected virtual void UpdateApiVersion(HttpResponse<TResult> response)
        {
            // check version api
            if (response != null
                && response.Version > 0
                && response.Version > NetStore.Current.ApiDefaultVersion)
            {
                NetStore.Current.ApiDefaultVersion = response.Version;
            }
        }
        
        /// <summary>
        /// Sends without StartAction, the Language header, the version update, IsFail, the
        /// no-result check or any callbacks. Returns DoRequest's response, which is never null and
        /// carries failures as ErrorCode values.
        /// </summary>
        public async Task<HttpResponse<TResult>> Post(TRequest request)
        {
            if (_isWaiting) await WaitDialog.Show(_waitingMessage);
            var response = await DoRequest(request);
            if (_isWaiting) await LfPopupPage.DismissAsync();
            return response;
        }

        /// <summary>
        /// Override point for the transport. Each call builds a new HttpJsonService that shares
        /// this HttpParams instance, including its Retry counter.
        /// </summary>
        protected virtual async Task<HttpResponse<TResult>> RequestSharpByJson(object data)
        {
            return await new HttpJsonService(HttpParams).PostAsyncByRestSharp<HttpResponse<TResult>>(data);
        }

        // Do request to server
        private async Task<HttpResponse<TResult>> DoRequest(TRequest request)
        {
            try
            {
                var result = await RequestSharpByJson(CreateHttpRequest(request));
                // PostAsyncByRestSharp returns null when the body is empty or whitespace, and this
                // is reported as NullableResult.
                if (result == null)
                {
                    return new HttpResponse<TResult>
                    {
                        ErrorCode = ErrorCode.NullableResult,
                        Message = Strings.SNotServerInfo,
                        RequestId = HttpParams.RequestId
                    };
                }
                // A server-side error code yields a new response without Data or Version. Its
                // message is the server's, or the name from ToName when the server sent none.
                if (result.ErrorCode != ErrorCode.NoError)
                {
                    return new HttpResponse<TResult>
                    {
                        ErrorCode = result.ErrorCode,
                        Message = result.GetErrorMessage(() => result.ErrorCode.ToName()),
                        RequestId = HttpParams.RequestId
                    };
                }
                return result;
            }
            catch (HttpStatusException e)
            {
                // The default transport throws HttpStatusException only for 404; any other status
                // maps to ErrorCode.Exception.
                var is404 = e.StatusCode == System.Net.HttpStatusCode.NotFound;
                return new HttpResponse<TResult>
                {
                    ErrorCode = is404 ? ErrorCode.ApiNotFound404 : ErrorCode.Exception,
                    Message = is404 ? Strings.ApiNotFound : Strings.SNotServerInfo,
                    RequestId = HttpParams.RequestId
                };
            }
            catch (TimeoutException)
            {
                // PostAsyncByRestSharp throws TimeoutException when its attempts run out, whatever
                // the last failure was.
                return new HttpResponse<TResult>
                {
                    ErrorCode = ErrorCode.TimeOut,
                    Message = Strings.SNotServerInfo,
                    RequestId = HttpParams.RequestId
                };
            }
            catch (Exception)
            {
                return new HttpResponse<TResult>
                {
                    ErrorCode = ErrorCode.Exception,
                    Message = Strings.SNotServerInfo,
                    RequestId = HttpParams.RequestId
                };
            }
        }
        
        /// <summary>
        /// By default the request object itself is the JSON body; override to send a different
        /// shape.
        /// </summary>
        protected virtual object CreateHttpRequest(TRequest request)
        {
            return request;
        }

        /// <summary>
        /// Writes to the log file when NetStore.Current.IsWriteLogApi is set, otherwise to debug
        /// output.
        /// </summary>
        protected void Log(string tag, object log, Exception e = null)
        {
            if (NetStore.Current.IsWriteLogApi)
                Logger.WriteFile(tag, log, e);
            else Logger.Debug(tag, log, e);
        }
    }
}
