using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace Shared.Connect.ApiCore
{
    public static class HttpUtils
    {
        private static readonly string[] ControllerApi = { "Controller" };
        /// <summary>
        /// Lấy tên của HttpGetPath mapping với tên Type controller
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string  GetMethodName(Type type)
        {
            if (type == null)
                return null;

            var typeName = type.Name;
            return string.IsNullOrWhiteSpace(typeName) ? null : typeName.Split(ControllerApi, StringSplitOptions.None)[0];

        }

        /// <summary>
        /// Lấy tên của HttpGetPath mapping với tên Type controller
        /// </summary>
        /// <typeparam name="TAttribute"></typeparam>
        /// <returns></returns>
        public static string GetRouteName<TAttribute>()
        {
            return GetRouteName(typeof(TAttribute));
        }

        /// <summary>
        /// Lấy tên của HttpGetPath mapping với tên Type controller
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetRouteName(Type type)
        {
            var routeAttribute = type.GetCustomAttributes(typeof(RouteAttribute)).FirstOrDefault() as RouteAttribute;
            if (routeAttribute != null && !string.IsNullOrWhiteSpace(routeAttribute.Template))
            {
                return routeAttribute.Template;
            }

            return GetMethodName(type);
        }

        /// <summary>
        /// Lấy phương thức http mapping với tên Type controller
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static HttpMethod GetHttpMethod(Type type)
        {
            var postAttribute = type.GetCustomAttributes(typeof(HttpPostAttribute)).FirstOrDefault() as HttpPostAttribute;

            if (postAttribute != null && postAttribute.HttpMethod != null)
            {
                return postAttribute.HttpMethod;
            }
            var putAttribute = type.GetCustomAttributes(typeof(HttpPutAttribute)).FirstOrDefault() as HttpPutAttribute;

            if (putAttribute != null && putAttribute.HttpMethod != null)
            {
                return putAttribute.HttpMethod;
            }

            return HttpMethod.Get;
        }
    }
}
