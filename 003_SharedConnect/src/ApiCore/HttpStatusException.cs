/*
 * Carries the HTTP status of a failed call; DoRequest maps NotFound to ApiNotFound404 and any
 * other status to ErrorCode.Exception.
 */
using System;
using System.Net;

namespace Shared.Connect.ApiCore
{
    public class HttpStatusException : Exception
    {
        public HttpStatusCode StatusCode { get; set; }

        public HttpStatusException(HttpStatusCode statusCode) {
            StatusCode = statusCode;
        }

        public HttpStatusException(HttpStatusCode statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }
}
