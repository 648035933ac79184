/*
 * Holds a suggested place copied from a SyncHighLight. The coordinates are narrowed to float, the
 * same width AddressHistory uses for its points.
 */
using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage.Bo
{
    /// <summary>A well-known place the server suggests (airport, station ...), kept by HighLightAddressDao.</summary>
    public class HighLightAddress
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }

        public HighLightAddress()
        {
        }

        public HighLightAddress(SyncHighLight highLight)
        {
            Id = highLight.Id;
            Name = highLight.Name;
            Address = highLight.Address;
            // The cast keeps about seven significant digits, so a latitude of 10.7769123 reads
            // back close to 10.776912.
            Lat = (float)highLight.Lat;
            Lng = (float)highLight.Lng;
        }
    }
}
