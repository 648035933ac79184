namespace Shared.Connect.Controller.BaseRequest
{
    /// <summary>A favourite address as the server stores it for a customer.</summary>
    public class FavoriteAddress
    {
        public string Id { get; set; }
        public string CustomName { get; set; }
        public FavoriteAddressType AddressType { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }
    }
}
