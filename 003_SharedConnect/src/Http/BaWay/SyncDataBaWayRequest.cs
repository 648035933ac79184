/*
 * Carries what the client sends with the sync call. It holds one version number per kind of cached
 * data (company, vehicle type, price, feedback type, landmark, route, route vehicle, config,
 * highlight), plus the OS type, app version, user name, language, app id and company id.
 */
using Shared.Connect.SerializeByte;

namespace Shared.Connect.Http.BaWay
{
    public class SyncDataBaWayRequest
    {
        /// <summary>
        /// Every property has a distinct PropertyIndex, running 0 through 14 with no gaps, so a new
        /// property needs an index no other property uses.
        /// </summary>
        [PropertyIndex(Index = 0)]
        public int CompanyVersion { get; set; }

        [PropertyIndex(Index = 1)]
        public int VehicleTypeVersion { get; set; }

        [PropertyIndex(Index = 2)]
        public int PriceVersion { get; set; }

        [PropertyIndex(Index = 3)]
        public int FeedbackTypeVersion { get; set; }

        [PropertyIndex(Index = 4)]
        public int LandmarkVersion { get; set; }

        [PropertyIndex(Index = 5)]
        public int RouteVersion { get; set; }

        [PropertyIndex(Index = 6)]
        public int RouteVehicleVersion { get; set; }

        [PropertyIndex(Index = 7)]
        public int OsType { get; set; }

        [PropertyIndex(Index = 8)]
        public int AppVersion { get; set; }

        [PropertyIndex(Index = 9)]
        public int ConfigVersion { get; set; }

        [PropertyIndex(Index = 10)]
        public string UserName { get; set; }

        /// <summary>
        /// Language is the only short here; the other numeric fields are int.
        /// </summary>
        [PropertyIndex(Index = 11)]
        public short Language { get; set; }

        [PropertyIndex(Index = 12)]
        public int HighLightVersion { get; set; }

        [PropertyIndex(Index = 13)]
        public string AppId { get; set; }

        [PropertyIndex(Index = 14)]
        public int CompanyId { get; set; }
    }
}
