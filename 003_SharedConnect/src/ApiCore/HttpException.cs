/*
 * Exception that carries an ErrorCode alongside its message.
 */
using System;

namespace Shared.Connect.ApiCore
{
    public class HttpException : Exception
    {
        /// <summary>
        /// Lỗi code
        /// </summary>
        public ErrorCode StatusCode { get; set; }

        public HttpException()
        {
        }

        public HttpException(ErrorCode statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// Only the wrapped exception's Message is kept, not the exception itself; a null exception
        /// leaves the base default message.
        /// </summary>
        public HttpException(ErrorCode statusCode, Exception exception) : base(exception?.Message)
        {
            StatusCode = statusCode;
        }
    }
}
