using Shared.Connect.ApiCore;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Connect.Controller.User
{
    /// <summary>Saves the signed-in customer's profile (the customer of the header's Id).</summary>
    public class UpdateUserInfoController : BaseController<UpdateUserInfoRequest, UpdateUserInfoResponse>
    {
    }

    /// <summary>The whole profile as edited; the phone is not changed here.</summary>
    public class UpdateUserInfoRequest
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }

        /// <summary>Unix seconds; 0 when not given.</summary>
        public long DateOfBirth { get; set; }

        /// <summary>Taken only while the account has none yet.</summary>
        public string ReferCode { get; set; }

        /// <summary>Null keeps the current picture.</summary>
        public string ProfileImageBase64 { get; set; }
    }

    /// <summary>The account as saved, and a message for the user.</summary>
    public class UpdateUserInfoResponse
    {
        public string Message { get; set; }
        public CustomerModel Customer { get; set; }
    }
}
