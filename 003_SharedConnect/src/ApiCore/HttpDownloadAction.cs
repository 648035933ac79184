/*
 * Downloads a raw file with a plain GET and reports it through the callback pipeline inherited
 * from HttpJsonAction. RequestObject shows the optional wait dialog, calls Download, closes the
 * popup and then routes the result. A business error or a failed IsFail check goes to the error
 * callback, a configured no-result check goes to the no-result callback, and anything else goes to
 * the completed callback and FinishAction on the main thread. Download retries transport failures
 * while HttpParams.Retry stays above zero and wraps the response bytes in an HttpResponse.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Shared.Connect.Constant;
using Shared.Connect.Model;
using RestSharp;
using Shared.Core.Dialog;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Essentials;

namespace Shared.Connect.ApiCore
{
    public class HttpDownloadAction : HttpJsonAction<HttpDownloadRequest, HttpDownloadResponse>
    {
        /// <summary>
        /// A null url keeps the base Url that the base constructor took from NetStore.Current.Http.
        /// Encryption is turned off and the request goes to the bare Url.
        /// </summary>
        public HttpDownloadAction(string url = null)
        {
            SetUrl(url ?? HttpParams.Url);
            HttpParams.IsCrypt = false;
            HttpParams.RequestUri = String.Empty;
        }

        protected override string GetMethodName()
        {
            return String.Empty;
        }

        /// <summary>
        /// Failures from Download are caught here and turned into an HttpResponse for
        /// ProcessErrorAction, including the TimeoutException raised when retries run out.
        /// </summary>
        protected override async Task RequestObject(Action<HttpResponse<HttpDownloadResponse>, long> completedAction = null)
        {
            StartAction?.Invoke();

            #region Wait circle

            // Once shown, the dialog is dismissed right after Download returns or in whichever
            // catch handles its failure.
            if (_isWaiting)
            {
                await WaitDialog.Show(_waitingMessage);
            }

            #endregion

            try
            {
                var response = await Download();
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                if (response == null)
                {
                    if (NoResultAction != null)
                    {
                        ProcessNoResultAction(new HttpResponse<HttpDownloadResponse>
                        {
                            ErrorCode = ErrorCode.NoResult,
                            Message = Strings.NoResult,
                        });
                        return;
                    }

                    ProcessErrorAction(new HttpResponse<HttpDownloadResponse>()
                    {
                        ErrorCode = ErrorCode.NullableResult,
                        Message = Strings.SNotServerInfo
                    });

                    return;
                }

                // A response that already carries an error code is reported as it is, before the
                // caller's IsFail predicate is consulted.
                if (response.IsError())
                {
                    //Business Error
                    //Hiển thị lỗi biết nguyên nhân lỗi gì
                    ProcessErrorAction(response);
                    return;
                }

                // IsFail lets the caller reject a download that succeeded; the response is
                // relabelled InvalidData before it goes to the error callback.
                if (IsFail != null && IsFail(response))
                {
                    response.ErrorCode = ErrorCode.InvalidData;
                    response.Message = Strings.InvalidData;
                    ProcessErrorAction(response);
                    return;
                }

                //Check NoResult empty
                if (NoResultAction != null && _isNoResult != null && _isNoResult(response))
                {
                    // The no-result path needs both NoResultAction and the no-result predicate;
                    // with either one missing, an empty download still counts as success.
                    ProcessNoResultAction(response);
                    return;
                }

                // The completed callback and FinishAction are marshalled to the main thread
                // together, along with the RequestId the caller subscribed.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    completedAction?.Invoke(response, HttpParams.RequestId);
                    FinishAction?.Invoke();
                });
            }

            catch (HttpStatusException ex)
            {
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                // Download raises HttpStatusException only for a 404, which maps to
                // ApiNotFound404; any other status code would map to ErrorCode.Exception.
                var isErrNotFound = ex.StatusCode == HttpStatusCode.NotFound;
                ProcessErrorAction(new HttpResponse<HttpDownloadResponse>()
                {
                    ErrorCode = isErrNotFound ? ErrorCode.ApiNotFound404 : ErrorCode.Exception,
                    Message = isErrNotFound ? Strings.ApiNotFound : Strings.SNotServerInfo,
                });
            }
            catch (Exception e)
            {
                // Every other failure, including the TimeoutException thrown when retries are
                // exhausted, is reported as ErrorCode.Exception with Strings.SNotServerInfo.
                if (_isWaiting)
                {
                    await LfPopupPage.DismissAsync();
                }

                //Api server chết mẹ rồi
                ProcessErrorAction(new HttpResponse<HttpDownloadResponse>()
                {
                    ErrorCode = ErrorCode.Exception,
                    Message = Strings.SNotServerInfo,
                });
            }
        }

        /// <summary>
        /// Either returns the downloaded bytes with NoError or throws. Each attempt builds a fresh
        /// RestClient and GET request against HttpParams.Url.
        /// </summary>
        public async Task<HttpResponse<HttpDownloadResponse>> Download()
        {
            // HttpParams.Retry is consumed in place and never restored, so a second call on the
            // same instance starts with the attempts that remain. A starting value of zero or less
            // skips the loop and goes straight to the TimeoutException at the end.
            while (HttpParams.Retry > 0)
            {
                #region apiLog

                ApiLogModel apiLogModel = new ApiLogModel();
                // Each attempt adds its own ApiLogModel to NetStore unless IsMultiRequest is set;
                // that flag also silences the logging below.
                if (!HttpParams.IsMultiRequest)
                {
                    apiLogModel.Url = HttpParams.Url;
                    apiLogModel.Key = "Download";
                    NetStore.AddApiLog(apiLogModel);
                }

                #endregion

                try
                {
                    var client = new RestClient(HttpParams.Url)
                    {
                        Timeout = HttpParams.Timeout
                    };

                    if (!HttpParams.IsMultiRequest)
                    {
                        Log("API-Request", $"{client.BaseUrl}");
                    }

                    var request = new RestRequest
                    {
                        Method = Method.GET,
                    };
                    request.AddHeader("Accept", "*/*");

                    // Execute blocks the calling thread until the GET completes or
                    // HttpParams.Timeout passes.
                    var restResponse = client.Execute(request);
                    if (!restResponse.IsSuccessful)
                    {
                        // A 404 is thrown as HttpStatusException so the catch below rethrows it at
                        // once, without spending a retry.
                        if (restResponse.StatusCode == HttpStatusCode.NotFound)
                        {
                            throw new HttpStatusException(HttpStatusCode.NotFound, "Api Not Found 404");
                        }

                        // Transport errors are rethrown and count as a failed attempt, as does any
                        // other error status, whose body becomes the exception message.
                        if (restResponse.ErrorException != null)
                        {
                            throw restResponse.ErrorException;
                        }

                        throw new Exception(restResponse.Content);
                    }

                    var data = restResponse.RawBytes;
                    if (!HttpParams.IsMultiRequest)
                    {
                        // ResponseJson holds only the byte count, not the content; for example, a
                        // 2048-byte file logs 2048.
                        apiLogModel.ResponseJson = data.Length.ToString();
                        Log("TAG-API", $"{HttpParams.RequestUri} Response = {apiLogModel.ResponseJson}");
                    }

                    return new HttpResponse<HttpDownloadResponse>()
                    {
                        ErrorCode = ErrorCode.NoError,
                        Data = new HttpDownloadResponse()
                        {
                            Bytes = data,
                        }
                    };
                }
                catch (HttpStatusException ex)
                {
                    if (!HttpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestJson = ex.Message;
                        Log("API-Response", $"Exception: " + ex.Message);
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    if (!HttpParams.IsMultiRequest)
                    {
                        apiLogModel.RequestJson = ex.Message;
                        Log("API-Response", $"RestSharp Exception: " + ex.Message);
                    }

                    // With Retry 3 and a server that keeps failing, Retry goes 2, 1, 0, and the
                    // third failure throws a TimeoutException carrying that attempt's message.
                    HttpParams.Retry--;
                    if (HttpParams.Retry == 0)
                    {
                        throw new TimeoutException(ex.Message);
                    }

                    continue;//req lại
                }
            }

            // Reached only when the loop never ran, because Retry was already zero or less.
            if (!HttpParams.IsMultiRequest)
            {
                Log("API-Response RestSharp Exception", "Request nhiều lần không có giá trị");
            }

            throw new TimeoutException("Request nhiều lần không có giá trị");
        }
    }

    /// <summary>
    /// Has no members; Download sends a GET without a body.
    /// </summary>
    public class HttpDownloadRequest
    {
    }

    public class HttpDownloadResponse
    {
        /// <summary>
        /// The raw response body as RestSharp received it.
        /// </summary>
        public byte[] Bytes { get; set; }
    }
}
