using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.BaseRequest
{
    /// <summary>Adds, edits or deletes one of the signed-in customer's favourite addresses.</summary>
    public class FavoriteAddressCrudController : BaseController<FavoriteAddressCrudRequest, FavoriteAddressCrudResponse>
    {
    }

    public enum ActionCommandType
    {
        Create = 1,
        Update = 2,
        Delete = 3
    }

    /// <summary>
    /// Id names the favourite to update or delete; a create leaves it empty. Delete needs only
    /// the Id.
    /// </summary>
    public class FavoriteAddressCrudRequest
    {
        public string Id { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
        public int CompanyId { get; set; }
        public string PhoneNumber { get; set; }
        public ActionCommandType ActionCommandType { get; set; }
        public FavoriteAddressType AddressType { get; set; }
        public float Lat { get; set; }
        public float Lng { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public string CustomName { get; set; }
    }

    /// <summary>The favourite as saved (on a delete, the one removed).</summary>
    public class FavoriteAddressCrudResponse
    {
        public FavoriteAddress Model { get; set; }
    }
}
