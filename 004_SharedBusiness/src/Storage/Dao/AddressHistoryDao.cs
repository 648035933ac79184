using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Models;
using Shared.Business.Storage.Bo;
using Shared.Data.RealmEntity;

namespace Shared.Business.Storage.Dao
{
    /// <summary>The addresses searched, starred and saved as favourites on this phone.</summary>
    public static class AddressHistoryDao
    {
        private static readonly JsonFile<List<AddressHistory>> Histories =
            new JsonFile<List<AddressHistory>>("address-history.json");

        /// <summary>The newest first.</summary>
        public static List<AddressHistory> GetAll()
        {
            return Histories.Read().OrderByDescending(history => history.UpdateDate).ToList();
        }

        /// <summary>
        /// Stores the address under the type. A Home, Work or School slot holds one address, and a
        /// point stored again under its type replaces its older record.
        /// </summary>
        public static void InsertAddress(BaAddress address, AddressHistoryType type)
        {
            Histories.Update(histories =>
            {
                histories.RemoveAll(history => history.AddressType == type
                                               && (IsSlot(type)
                                                   || history.AddressLatitude == address.Lat && history.AddressLongitude == address.Lng));
                histories.Add(new AddressHistory
                {
                    Id = NextId(histories),
                    CustomName = address.CustomName,
                    FormatAddress = address.FormattedAddress,
                    AddressName = address.Name,
                    AddressType = type,
                    AddressLatitude = address.Lat,
                    AddressLongitude = address.Lng,
                    UpdateDate = DateTime.Now
                });
            });
        }

        /// <summary>Replaces the record with the same Id.</summary>
        public static void Update(AddressHistory history)
        {
            Histories.Update(histories =>
            {
                var index = histories.FindIndex(stored => stored.Id == history.Id);
                if (index < 0)
                    return;
                history.UpdateDate = DateTime.Now;
                histories[index] = history;
            });
        }

        public static void Delete(int id)
        {
            Histories.Update(histories => histories.RemoveAll(history => history.Id == id));
        }

        /// <summary>
        /// Deletes the stored row of the model; a model made from a saved address (Id 0) is the row
        /// InsertAddress stored for its type and point.
        /// </summary>
        public static void Delete(IAddressHistory model)
        {
            Histories.Update(histories => histories.RemoveAll(history => model.Id != 0
                ? history.Id == model.Id
                : history.AddressType == model.AddressType && history.AddressLatitude == model.AddressLatitude && history.AddressLongitude == model.AddressLongitude));
        }

        public static void DeleteAll()
        {
            Histories.Delete();
        }

        /// <summary>Replaces every stored address with these, numbered anew.</summary>
        public static void DeleteAndInsertAll(List<AddressHistory> histories)
        {
            var id = 0;
            foreach (var history in histories)
            {
                history.Id = ++id;
                if (history.UpdateDate == default)
                    history.UpdateDate = DateTime.Now;
            }

            Histories.Write(histories);
        }

        private static bool IsSlot(AddressHistoryType type)
        {
            return type == AddressHistoryType.Home || type == AddressHistoryType.Work || type == AddressHistoryType.School;
        }

        private static int NextId(List<AddressHistory> histories)
        {
            return histories.Count == 0 ? 1 : histories.Max(history => history.Id) + 1;
        }
    }
}
