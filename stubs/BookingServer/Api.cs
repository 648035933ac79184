// Part of the booking-server stand-in: POST /api/<Name>, the JSON envelope ({Header, Data} in,
// {ErrorCode, Message, RequestId, Version, Data} out) and the legacy channel ({"Param": the
// encoded request} in, the encoded reply as a JSON string out).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Connect.ApiCore;
using Shared.Core.Extender;

namespace BookingServer
{
    /// <summary>A refusal: the reply's ErrorCode and Message.</summary>
    public sealed class ApiException : Exception
    {
        public ApiException(ErrorCode code, string message) : base(message)
        {
            Code = code;
        }

        public ErrorCode Code { get; }
    }

    public sealed partial class Api
    {
        /// <summary>The API version the replies report.</summary>
        const long Version = 1;

        readonly Dictionary<string, Func<JObject, object>> _endpoints = new Dictionary<string, Func<JObject, object>>(StringComparer.OrdinalIgnoreCase);
        readonly ServerData _data;

        public Api(ServerData data)
        {
            _data = data;
            Register();
        }

        public async Task<IResult> Answer(string name, HttpContext context)
        {
            if (!_endpoints.TryGetValue(name, out var endpoint))
                return Results.NotFound();
            var body = JObject.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync());
            return Results.Text(JsonConvert.SerializeObject(endpoint(body)), "application/json");
        }

        /// <summary>A JSON endpoint; a request in the name of a customer the server does not know is refused as an expired login.</summary>
        void Json<TRequest>(string name, Func<HttpHeaderRequest, TRequest, object> handler) => _endpoints[name] = body =>
        {
            try
            {
                var header = body["Header"]?.ToObject<HttpHeaderRequest>();
                if (!string.IsNullOrEmpty(header?.Id) && !_data.Customers.ContainsKey(header.Id))
                    throw new ApiException(ErrorCode.ExpiredToken, "Phiên đăng nhập đã hết hạn");
                var data = handler(header, (body["Data"] ?? new JObject()).ToObject<TRequest>());
                return new { ErrorCode = ErrorCode.NoError, Message = "", RequestId = 0, Version, Data = data };
            }
            catch (ApiException refusal)
            {
                return new { ErrorCode = refusal.Code, refusal.Message, RequestId = 0, Version, Data = (object)null };
            }
        };

        void Legacy<TRequest>(string name, Func<TRequest, object> handler) =>
            _endpoints[name] = body => StringExtender.SerializeToString(handler(StringExtender.Deserialize<TRequest>((string)body["Param"])));
    }
}
