using System;
using Shared.Data.RealmEntity;

namespace Shared.Business.Storage.Bo
{
    /// <summary>
    /// A stored address: a recent search, a starred one or a favourite slot, by AddressType.
    /// </summary>
    public class AddressHistory : IAddressHistory
    {
        public int Id { get; set; }
        public string ServerId { get; set; }
        public string CustomName { get; set; }
        public string FormatAddress { get; set; }
        public string AddressName { get; set; }
        public AddressHistoryType AddressType { get; set; }
        public float AddressLatitude { get; set; }
        public float AddressLongitude { get; set; }

        /// <summary>When the address was last stored; the lists show the newest first.</summary>
        public DateTime UpdateDate { get; set; }

        /// <summary>The name the user gave, else the place's name, else the address.</summary>
        public string GetAddressName()
        {
            if (!string.IsNullOrWhiteSpace(CustomName))
                return CustomName;
            return !string.IsNullOrWhiteSpace(AddressName) ? AddressName : FormatAddress;
        }
    }
}
