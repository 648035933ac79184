/*
 * Turns a request body's properties into a URL query string by reflection, one name=value pair per
 * property, joined with "&"; a body with no properties gives an empty string.
 */
using System.Linq;
using System.Reflection;
using System.Web;
using Newtonsoft.Json;

namespace Shared.Connect.BASearch
{
    public static class HttpRequestExtension
    {
        /// <summary>The body's fields as a URL query, named as in JSON: "keys=a&amp;size=5".</summary>
        public static string GetQueryString<TBody, THeader>(this HttpRequest<TBody, THeader> request)
            where TBody : class, new()
            where THeader : HttpHeader
        {
            // The name is the JsonProperty name when there is one, else the C# name; a null value
            // encodes to null and reads as empty, giving "size=".
            return string.Join("&", request.Body.GetType().GetProperties().Select(property =>
                (property.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName ?? property.Name)
                + "=" + HttpUtility.UrlEncode(property.GetValue(request.Body)?.ToString())));
        }
    }
}
