/*
 * Pairs the favourite-address list call with its request, which carries the customer's credentials
 * and company, and with a reply that holds the list.
 */
using System.Collections.Generic;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.BaseRequest
{
    /// <summary>The signed-in customer's favourite addresses.</summary>
    public class GetAllFavAddressController : BaseController<GetAllFavAddressRequest, GetAllFavAddressResponse>
    {
    }

    public class GetAllFavAddressRequest
    {
        /// <summary>
        /// These are the same credential fields as BaseCardRequest, declared here with PhoneNumber
        /// in place of Mobile.
        /// </summary>
        public string Password { get; set; }
        public string UserName { get; set; }
        public int CompanyId { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class GetAllFavAddressResponse
    {
        public List<FavoriteAddress> FavoriteAddresses { get; set; }
    }
}
