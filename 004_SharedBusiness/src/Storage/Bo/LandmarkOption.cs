/*
 * Holds a landmark's extra settings: only its geographic type.
 */
namespace Shared.Business.Storage.Bo
{
    public class LandmarkOption
    {
        public GeographicType GeoType { get; set; }
    }
}
