using System;
using System.Net.Http;

namespace Shared.Connect.ApiCore
{
    /// <summary>
    /// Attribute đánh dấu phương thức là sử dụng HTTP POST
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HttpPostAttribute : Attribute
    {
        /// <summary>
        /// Phương thức http
        /// </summary>
        public HttpMethod HttpMethod { get; private set; }

        public HttpPostAttribute()
        {
            HttpMethod = HttpMethod.Post;
        }
    }
}
