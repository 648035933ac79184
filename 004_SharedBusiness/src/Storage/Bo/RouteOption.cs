/*
 * Copies a SyncRouteOption field by field, with no checks, into the values that control how a
 * route looks and what a tap on it does. Route builds one only when the server sent options;
 * otherwise it uses the empty constructor.
 */
using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage.Bo
{
    /// <summary>
    /// How a route shows and what a tap on it does; a fixed-destination route sets the drop-off to
    /// ToLatFixed, ToLngFixed and ToAddressFixed.
    /// </summary>
    public class RouteOption
    {
        public string ImageLink { get; set; }
        public string IconName { get; set; }
        public string ImageBanner { get; set; }
        public RouteActionType RouteActionType { get; set; }
        public string PhoneNumber { get; set; }
        public string LinkWeb { get; set; }
        public string Content { get; set; }
        public bool IsFixedDestination { get; set; }
        public double ToLatFixed { get; set; }
        public double ToLngFixed { get; set; }
        public string ToAddressFixed { get; set; }

        /// <summary>
        /// Route uses this as its default, so every field is null, zero or false.
        /// </summary>
        public RouteOption()
        {
        }

        public RouteOption(SyncRouteOption option)
        {
            ImageLink = option.ImageLink;
            IconName = option.IconName;
            ImageBanner = option.ImageBanner;
            // The cast is unchecked, so an action number with no RouteActionType name is kept as
            // that number.
            RouteActionType = (RouteActionType)option.RouteActionType;
            PhoneNumber = option.PhoneNumber;
            LinkWeb = option.LinkWeb;
            Content = option.Content;
            // The three fixed-destination fields are copied whatever IsFixedDestination says.
            IsFixedDestination = option.IsFixedDestination;
            ToLatFixed = option.ToLatFixed;
            ToLngFixed = option.ToLngFixed;
            ToAddressFixed = option.ToAddressFixed;
        }
    }
}
