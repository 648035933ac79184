/*
 * Class attribute whose non-blank Template HttpUtils.GetRouteName returns instead of the name
 * derived from the type.
 */
using System;

namespace Shared.Connect.ApiCore
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RouteAttribute : Attribute
    {
        public string Template { get; private set; }
        public RouteAttribute(string template)
        {
            Template = template;
        }
    }
}
