/*
 * Turns a stored highlighted address into a tile's model. Map copies the id, name, address and
 * coordinates into a new instance.
 */
using Shared.Business.Storage.Bo;

namespace Shared.Business.Components.HighlightLocation
{
    /// <summary>A well-known place of the reference data, as a tile of the highlighted places.</summary>
    public class DashboardHighLight
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Map never sets this, so a mapped tile has it null until something assigns it.
        /// </summary>
        public string CustomName { get; set; }
        public string Address { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }

        public static DashboardHighLight Map(HighLightAddress highLight)
        {
            return new DashboardHighLight
            {
                Id = highLight.Id,
                Name = highLight.Name,
                Address = highLight.Address,
                Lat = highLight.Lat,
                Lng = highLight.Lng
            };
        }
    }
}
