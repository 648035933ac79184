/*
 * Holds the display data for one favorite address entry, its icon, type name, placeholder, history
 * type and FavoriteSearch, on top of a label view model over AddressHistory.
 */
using System;
using Shared.Business.Storage.Bo;
using Shared.Core.MVVM;
using Shared.Data.RealmEntity;

namespace Shared.Business.Components.Search
{
    public class FavoriteAddressModel : LabelViewModel<string, AddressHistory>
    {
        public FavoriteAddressModel() : base(null, 500L)
        {
        }

        public string Icon { get; set; }

        public string AddressTypeName { get; set; }

        public FavoriteSearch FavoriteSearch { get; set; }

        public AddressHistoryType AddressHistoryType { get; set; }

        public string PlaceHolder { get; set; }
    }
}
