using Shared.Connect.Controller.Account.Model;

namespace Shared.Business.Storage.Bo
{
    /// <summary>
    /// A customer: the one signed in on this phone (SessionStore.User, kept by UserDao), or the
    /// person a trip is booked for.
    /// </summary>
    public class User
    {
        /// <summary>The customer's id on the server, sent in the header of every call.</summary>
        public string Id { get; set; }

        public string Phone { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string ReferCode { get; set; }

        /// <summary>Seconds since 1970; 0 when not given.</summary>
        public long DateOfBirth { get; set; }

        public GenderEnum Gender { get; set; }
        public string ProfileImageBase64 { get; set; }

        /// <summary>The payment method the user chose last, offered first at the next booking.</summary>
        public UserOption UserOption { get; set; }

        /// <summary>For the person a trip is booked for: the trip is paid with the partner card.</summary>
        public bool IsPayWithCard { get; set; }

        public bool IsPhone()
        {
            return !string.IsNullOrWhiteSpace(Phone);
        }
    }
}
