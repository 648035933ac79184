using Shared.Data.RealmEntity;

namespace Shared.Business.Storage.Bo
{
    public interface IAddressHistory
    {
        /// <summary>The record's key in AddressHistoryDao.</summary>
        int Id { get; set; }

        /// <summary>The favourite's id on the server; null when it is only stored here.</summary>
        string ServerId { get; set; }

        string CustomName { get; set; }
        string FormatAddress { get; set; }
        string AddressName { get; set; }
        AddressHistoryType AddressType { get; set; }
        float AddressLatitude { get; set; }
        float AddressLongitude { get; set; }
    }
}
