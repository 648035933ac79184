using System.Collections.Generic;
using System.Linq;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Storage.Dao
{
    /// <summary>The user signed in on this phone, kept in the app's folder so a restart keeps them.</summary>
    public static class UserDao
    {
        private static readonly JsonFile<List<User>> Users = new JsonFile<List<User>>("user.json");

        /// <summary>The stored user; null when nobody is stored on this phone.</summary>
        public static User Get()
        {
            return Users.Read().FirstOrDefault();
        }

        /// <summary>Stores the user as the phone's one user, who is the session's user from now on.</summary>
        public static void Insert(User user)
        {
            Users.Write(new List<User> { user });
            SessionStore.User = user;
        }

        public static void Update(User user)
        {
            Insert(user);
        }

        /// <summary>Forgets the stored user: nobody is signed in from now on.</summary>
        public static void Delete()
        {
            Users.Delete();
            SessionStore.User = null;
        }
    }
}
