/*
 * Declares the shape of the reference-data sync reply, in which every property is numbered with a
 * PropertyIndex. The top-level class holds nine sets, each as a version number followed by its
 * list. The nested types link to each other by key: prices and landmarks name a company, routes
 * name a landmark, and route vehicles join a route to a vehicle type. Each route nests one option
 * object that has its own numbering.
 */
using System.Collections.Generic;
using Shared.Connect.SerializeByte;

namespace Shared.Connect.Http.BaWay
{
    /// <summary>
    /// The reference data whose version differs from the one the request says the client holds,
    /// with the server's versions; a set the client already holds comes back null.
    /// </summary>
    public class SyncDataBaWayResponse
    {
        /// <summary>
        /// The indexes run from 0 to 17 without gaps, with each even index holding a set's version
        /// and the next odd index its list. A new set would therefore take 18 and 19.
        /// </summary>
        [PropertyIndex(Index = 0)]
        public int CompanyVersion { get; set; }

        /// <summary>
        /// Companies are referred to by CompanyKey from both SyncPrice and SyncLandmark.
        /// </summary>
        [PropertyIndex(Index = 1)]
        public List<SyncCompany> Companies { get; set; }

        [PropertyIndex(Index = 2)]
        public int VehicleTypeVersion { get; set; }

        /// <summary>
        /// Vehicle types are referred to by VehicleId from both SyncPrice and SyncRouteVehicle.
        /// </summary>
        [PropertyIndex(Index = 3)]
        public List<SyncVehicleType> VehicleTypes { get; set; }

        [PropertyIndex(Index = 4)]
        public int PriceVersion { get; set; }

        /// <summary>
        /// Each price carries both a company key and a vehicle id, which joins the two sets above.
        /// </summary>
        [PropertyIndex(Index = 5)]
        public List<SyncPrice> Prices { get; set; }

        [PropertyIndex(Index = 6)]
        public int FeedbackTypeVersion { get; set; }

        [PropertyIndex(Index = 7)]
        public List<SyncFeedbackType> FeedbackTypes { get; set; }

        [PropertyIndex(Index = 8)]
        public int LandmarkVersion { get; set; }

        /// <summary>
        /// Each landmark points to a company by CompanyKey, and each route points to a landmark by
        /// LandmarkId.
        /// </summary>
        [PropertyIndex(Index = 9)]
        public List<SyncLandmark> Landmarks { get; set; }

        [PropertyIndex(Index = 10)]
        public int RouteVersion { get; set; }

        [PropertyIndex(Index = 11)]
        public List<SyncRoute> Routes { get; set; }

        [PropertyIndex(Index = 12)]
        public int RouteVehicleVersion { get; set; }

        /// <summary>
        /// This list holds the joins between Routes and VehicleTypes, one row for each route and
        /// vehicle pair.
        /// </summary>
        [PropertyIndex(Index = 13)]
        public List<SyncRouteVehicle> RouteVehicles { get; set; }

        [PropertyIndex(Index = 14)]
        public int ConfigVersion { get; set; }

        /// <summary>The config parameters: a key and its value, plain or JSON.</summary>
        [PropertyIndex(Index = 15)]
        public List<SyncConfig> Configs { get; set; }

        [PropertyIndex(Index = 16)]
        public int HighLightVersion { get; set; }

        /// <summary>
        /// Highlights carry their own point and address and name no key from any other set.
        /// </summary>
        [PropertyIndex(Index = 17)]
        public List<SyncHighLight> HighLights { get; set; }
    }

    public class SyncCompany
    {
        /// <summary>
        /// This key is the value that SyncPrice.CompanyKey and SyncLandmark.CompanyKey hold.
        /// </summary>
        [PropertyIndex(Index = 0)] public int CompanyKey { get; set; }
        [PropertyIndex(Index = 1)] public string Name { get; set; }
        [PropertyIndex(Index = 2)] public string Phone { get; set; }
        [PropertyIndex(Index = 3)] public string Reputation { get; set; }
    }

    public class SyncVehicleType
    {
        [PropertyIndex(Index = 0)] public int VehicleId { get; set; }
        [PropertyIndex(Index = 1)] public string Name { get; set; }
        [PropertyIndex(Index = 2)] public string Image { get; set; }
        [PropertyIndex(Index = 3)] public int SeatNumber { get; set; }
        [PropertyIndex(Index = 4)] public bool RequireDestAddress { get; set; }
    }

    /// <summary>A vehicle type's fare at a company: the opening price and the price of each further kilometre.</summary>
    public class SyncPrice
    {
        [PropertyIndex(Index = 0)] public int CompanyKey { get; set; }
        [PropertyIndex(Index = 1)] public int VehicleId { get; set; }
        [PropertyIndex(Index = 2)] public int OpenPrice { get; set; }
        [PropertyIndex(Index = 3)] public int PricePerKm { get; set; }
    }

    public class SyncFeedbackType
    {
        [PropertyIndex(Index = 0)] public int Id { get; set; }
        [PropertyIndex(Index = 1)] public string Name { get; set; }
    }

    /// <summary>A served region; Polygone is its outline, "lat lng" points joined by ",".</summary>
    public class SyncLandmark
    {
        /// <summary>
        /// This is the id that SyncRoute.LandmarkId refers to.
        /// </summary>
        [PropertyIndex(Index = 0)] public int LandmarkId { get; set; }
        [PropertyIndex(Index = 1)] public int CompanyKey { get; set; }
        [PropertyIndex(Index = 2)] public string Name { get; set; }
        /// <summary>
        /// For example, "21.02 105.85,21.03 105.86" splits on "," into two points, and each point
        /// splits on the space into a latitude, then a longitude.
        /// </summary>
        [PropertyIndex(Index = 3)] public string Polygone { get; set; }
        [PropertyIndex(Index = 4)] public double AverageSpeed { get; set; }
        [PropertyIndex(Index = 5)] public double DistanceMultiplier { get; set; }
        [PropertyIndex(Index = 6)] public int AdditionTime { get; set; }
        [PropertyIndex(Index = 7)] public int SubType { get; set; }
        [PropertyIndex(Index = 8)] public int GeoType { get; set; }
    }

    public class SyncRoute
    {
        /// <summary>
        /// This is the id that SyncRouteVehicle.RouteId refers to.
        /// </summary>
        [PropertyIndex(Index = 0)] public int RouteId { get; set; }
        [PropertyIndex(Index = 1)] public int LandmarkId { get; set; }
        [PropertyIndex(Index = 2)] public string RouteCode { get; set; }
        [PropertyIndex(Index = 3)] public string RouteNameVi { get; set; }
        [PropertyIndex(Index = 4)] public string RouteNameEn { get; set; }
        [PropertyIndex(Index = 5)] public int RouteType { get; set; }
        [PropertyIndex(Index = 6)] public int RouteOrder { get; set; }
        [PropertyIndex(Index = 7)] public bool IsActive { get; set; }
        /// <summary>
        /// The nested option numbers its own properties from 0, separately from the route's
        /// numbers.
        /// </summary>
        [PropertyIndex(Index = 8)] public SyncRouteOption RouteOption { get; set; }
    }

    public class SyncRouteOption
    {
        [PropertyIndex(Index = 0)] public string ImageLink { get; set; }
        [PropertyIndex(Index = 1)] public string IconName { get; set; }
        [PropertyIndex(Index = 2)] public string ImageBanner { get; set; }
        [PropertyIndex(Index = 3)] public int RouteActionType { get; set; }
        [PropertyIndex(Index = 4)] public string PhoneNumber { get; set; }
        [PropertyIndex(Index = 5)] public string LinkWeb { get; set; }
        [PropertyIndex(Index = 6)] public string Content { get; set; }
        /// <summary>
        /// The three fixed fields after this flag describe a single destination: its latitude, its
        /// longitude and its address.
        /// </summary>
        [PropertyIndex(Index = 7)] public bool IsFixedDestination { get; set; }
        [PropertyIndex(Index = 8)] public double ToLatFixed { get; set; }
        [PropertyIndex(Index = 9)] public double ToLngFixed { get; set; }
        [PropertyIndex(Index = 10)] public string ToAddressFixed { get; set; }
    }

    /// <summary>A vehicle type a route offers; DefaultActive marks the one picked first.</summary>
    public class SyncRouteVehicle
    {
        /// <summary>
        /// Each row links one route to one vehicle type, so a route offering three types has three
        /// rows here.
        /// </summary>
        [PropertyIndex(Index = 0)] public int RouteId { get; set; }
        [PropertyIndex(Index = 1)] public int VehicleId { get; set; }
        [PropertyIndex(Index = 2)] public bool DefaultActive { get; set; }
    }

    public class SyncConfig
    {
        [PropertyIndex(Index = 0)] public string Key { get; set; }
        /// <summary>
        /// The value is always a string, so a JSON value has to be parsed by whatever code reads
        /// that key.
        /// </summary>
        [PropertyIndex(Index = 1)] public string Value { get; set; }
    }

    public class SyncHighLight
    {
        [PropertyIndex(Index = 0)] public int Id { get; set; }
        [PropertyIndex(Index = 1)] public string Name { get; set; }
        [PropertyIndex(Index = 2)] public string Address { get; set; }
        [PropertyIndex(Index = 3)] public double Lat { get; set; }
        [PropertyIndex(Index = 4)] public double Lng { get; set; }
    }
}
