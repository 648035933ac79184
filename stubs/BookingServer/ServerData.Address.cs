// Part of the booking-server stand-in: the customers' favourite addresses, kept in memory.
using System.Collections.Generic;
using Shared.Connect.Controller.BaseRequest;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        /// <summary>Each customer's favourite addresses, by customer id, in the order they were saved. Lock it to use it.</summary>
        public Dictionary<string, List<FavoriteAddress>> Favorites { get; } = new Dictionary<string, List<FavoriteAddress>>();

        /// <summary>The number in the last favourite id handed out ("fav-N").</summary>
        public int LastFavoriteId { get; set; }
    }
}
