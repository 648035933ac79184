using System;
using System.Net.Http;

namespace Shared.Connect.ApiCore
{
    /// <summary>
    /// Attribute đánh dấu phương thức là sử dụng HTTP PUT
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HttpPutAttribute : Attribute
    {
        /// <summary>
        /// Phương thức http
        /// </summary>
        public HttpMethod HttpMethod { get;  }

        public HttpPutAttribute()
        {
            HttpMethod = HttpMethod.Put;
        }
    }
}
