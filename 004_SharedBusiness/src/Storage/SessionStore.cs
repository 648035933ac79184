using System.Collections.Generic;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Dao;
using Shared.Connect;
using Shared.Core;
using Shared.Core.Constant;
using Shared.Core.Utilities;
using Xamarin.Essentials;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Storage
{
    public static class SessionStore
    {
        private static Session _session;

        static SessionStore()
        {
            LocationUpdateChanged.Changed += location => CurrentLocation = new Position(location.Latitude, location.Longitude);
        }

        /// <summary>The server's addresses, the same store the HTTP and TCP clients read.</summary>
        public static NetStore Net => NetStore.Current;

        /// <summary>The reference data synced from the server.</summary>
        public static ReferenceDataStore Current => State.Current;

        /// <summary>The signed-in user as UserDao keeps them; an empty User when none is stored.</summary>
        public static User User
        {
            get => State.User ??= UserDao.Get() ?? new User();
            set => State.User = value;
        }

        public static ActiveBookedStore ActiveBooked => State.ActiveBooked;

        /// <summary>The device's position, following its fixes; (0, 0) before the first one.</summary>
        public static Position CurrentLocation
        {
            get => State.CurrentLocation;
            set => State.CurrentLocation = value;
        }

        public static double CurrentLat => CurrentLocation.Latitude;

        public static double CurrentLng => CurrentLocation.Longitude;

        public static SessionOption Option => State.Option;

        public static bool IsState(StoreState state)
        {
            return State.States.Contains(state);
        }

        public static void SetState(StoreState state)
        {
            State.States.Add(state);
        }

        /// <summary>The Vietnamese text of a server's pair when the app reads Vietnamese, else the English.</summary>
        public static string GetDefaultStrings(string vi, string en)
        {
            return CoreStore.Current.Language == LocaleLanguage.Vietnamese ? vi : en;
        }

        /// <summary>
        /// Forgets the signed-in customer: the stored user, their places and confirmed pickups, and
        /// this session, so the next sign-in begins a new one as a start of the app does.
        /// </summary>
        public static void SignOut()
        {
            UserDao.Delete();
            AddressHistoryDao.DeleteAll();
            ConfirmAddressHistoryDao.DeleteAll();
            _session = null;
        }

        public static void RegistryDomain(string tcpIp, int tcpPort, string http, string admin)
        {
            Net.TcpIp = tcpIp;
            Net.TcpPort = tcpPort;
            Net.Http = http;
            Net.Admin = admin;
        }

        /// <summary>
        /// The device gives each app its own data folder; the session belongs to the app whose
        /// folder is the current one.
        /// </summary>
        private static Session State =>
            _session?.Folder == FileSystem.AppDataDirectory ? _session : _session = new Session();

        private sealed class Session
        {
            public readonly string Folder = FileSystem.AppDataDirectory;
            public readonly ReferenceDataStore Current = new ReferenceDataStore();
            public readonly ActiveBookedStore ActiveBooked = new ActiveBookedStore();
            public readonly SessionOption Option = new SessionOption();
            public readonly HashSet<StoreState> States = new HashSet<StoreState>();
            public User User;
            public Position CurrentLocation;
        }
    }
}
