namespace Shared.Connect.Controller.Account.Model
{
    /// <summary>
    /// A signed-in customer's account as the server keeps it. Id goes in each call's header;
    /// Phone and Password are the user name and password of the calls that carry them.
    /// </summary>
    public class CustomerModel
    {
        public string Id { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }

        /// <summary>Unix seconds; 0 when not given.</summary>
        public long DateOfBirth { get; set; }

        public GenderEnum Gender { get; set; }

        /// <summary>The referral code the customer gave: the phone of the customer who referred them.</summary>
        public string ReferCode { get; set; }

        public string ProfileImageBase64 { get; set; }
    }
}
