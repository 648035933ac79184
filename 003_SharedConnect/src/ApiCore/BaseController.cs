/*
 * Wraps each outgoing request body in an HttpRequest envelope. The Header comes from the header
 * factory registered on NetStore.Current, and is null when no factory is registered; subclasses
 * may override CreateHeaderRequest.
 */
namespace Shared.Connect.ApiCore
{
    public abstract class BaseController<TRequest, TResult> : HttpJsonAction<TRequest, TResult>
        where TRequest : class, new()
        where TResult : class, new()
    {
        protected override object CreateHttpRequest(TRequest request)
        {
            return new HttpRequest<TRequest>()
            {
                Header = CreateHeaderRequest(),
                Data = request,
            };
        }

        protected virtual HttpHeaderRequest CreateHeaderRequest()
        {
            return NetStore.Current.OnEventCreateHeaderApi?.Invoke();
        }
    }
}
