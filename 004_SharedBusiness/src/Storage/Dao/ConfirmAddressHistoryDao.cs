/*
 * Keeps confirmed pickups in one JSON file as AddressHistory records. An insert first removes any
 * record at the same coordinates, then adds a new one with the next Id and the current time.
 * Reading sorts by that time. AddressType is never set, so it stays at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Models;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Storage.Dao
{
    /// <summary>The pickups confirmed on this phone, offered again near the same point.</summary>
    public static class ConfirmAddressHistoryDao
    {
        private static readonly JsonFile<List<AddressHistory>> Histories =
            new JsonFile<List<AddressHistory>>("confirm-address-history.json");

        /// <summary>The newest first.</summary>
        public static List<AddressHistory> GetAll()
        {
            // The list is sorted on every read, so the order records were written in does not
            // matter.
            return Histories.Read().OrderByDescending(history => history.UpdateDate).ToList();
        }

        /// <summary>Stores the pickup; a point confirmed before replaces its older record.</summary>
        public static void InsertAddressHistory(BaAddress address)
        {
            Histories.Update(histories =>
            {
                // Uses exact float equality: two pickups that differ by any rounding both stay
                // stored.
                histories.RemoveAll(history => history.AddressLatitude == address.Lat && history.AddressLongitude == address.Lng);
                // The new Id is one above the highest left after the removal. For example, stored
                // Ids 1, 2 and 5 give 6, and an emptied list restarts at 1.
                histories.Add(new AddressHistory
                {
                    Id = histories.Count == 0 ? 1 : histories.Max(history => history.Id) + 1,
                    CustomName = address.CustomName,
                    FormatAddress = address.FormattedAddress,
                    AddressName = address.Name,
                    AddressLatitude = address.Lat,
                    AddressLongitude = address.Lng,
                    UpdateDate = DateTime.Now
                });
            });
        }

        public static void DeleteAll()
        {
            Histories.Delete();
        }
    }
}
