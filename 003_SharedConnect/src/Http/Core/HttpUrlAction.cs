/*
 * Generic action with an empty method name, so RequestUri is just the "api/" prefix. Get skips the
 * callback pipeline and passes the given URL with this action's HttpParams to
 * HttpJsonService.GetAsync.
 */
using System.Threading.Tasks;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Http.Core
{
    /// <summary>
    /// Class tổng quát 
    /// </summary>
    /// <typeparam name="TRequest"></typeparam>
    /// <typeparam name="TResult"></typeparam>
    public class HttpUrlAction<TRequest, TResult> : HttpAction<TRequest, TResult>
        where TRequest : class, new()
        where TResult : class, new()
    {
        public override string GetMethodName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the service's result directly; exceptions are not caught and reach the caller.
        /// </summary>
        public async Task<TResult> Get(string url)
        {
            return await new HttpJsonService(HttpParams).GetAsync<TResult>(url);
        }
    }
}
