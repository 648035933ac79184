using Shared.Core.Utilities;

namespace Shared.Core.MapUtils
{
    public static class SphericalUtil
    {
        /// <summary>The great-circle distance in metres between two points given in degrees.</summary>
        public static double ComputeDistanceBetween(double lat1, double lng1, double lat2, double lng2)
        {
            return Utils.CalculateDistance(lat1, lng1, lat2, lng2) * 1000;
        }
    }
}
