/*
 * Stores and edits address history for the search address page through AddressHistoryDao, with
 * each method a direct call to it. The view model is kept for subclasses, whose overrides of the
 * virtual methods replace this storage. LoadDataFirstTime does nothing in this class.
 */
using Shared.Business.Storage.Bo;
using Shared.Core.MVVM;
using Shared.Data.RealmEntity;
using System;
using System.Threading.Tasks;
using Shared.Business.Models;
using Shared.Business.Storage.Dao;

namespace Shared.Business.Components.Search
{
    public class CrudAddressLocalProcess
    {
        protected readonly ISearchAddressPageViewModel<AddressHistory> ViewModel;

        public CrudAddressLocalProcess(ISearchAddressPageViewModel<AddressHistory> vm)
        {
            ViewModel = vm;
        }

        public virtual void LoadDataFirstTime()
        {
            
        }

        /// <summary>
        /// Recent addresses are never stored, but the callback still reports success (true, null).
        /// serverId is not used here.
        /// </summary>
        public virtual async Task InsertFavorite(BaAddress address, AddressHistoryType type, string serverId, Action<bool, string> callback = null)
        {
            if (type != AddressHistoryType.Recent)
            {
                AddressHistoryDao.InsertAddress(address, type);
            }
            callback?.Invoke(true, null);
        }

        /// <summary>An empty slot (no model) has nothing to delete.</summary>
        public virtual void Remove(IAddressHistory model)
        {
            if (model == null)
            {
                return;
            }
            AddressHistoryDao.Delete(model);
        }

        public virtual void Update(IAddressHistory model)
        {
            // Update sends the DAO a new AddressHistory built from the model, whereas Remove
            // passes the model as given.
            AddressHistoryDao.Update(ConvertToAddressHistory(model));
        }

        /// <summary>
        /// Copies eight fields into a new AddressHistory. A null model throws here, because unlike
        /// Remove there is no null check.
        /// </summary>
        public AddressHistory ConvertToAddressHistory(IAddressHistory model)
        {
            return new AddressHistory()
            {
                CustomName = model.CustomName,
                FormatAddress = model.FormatAddress,
                AddressName = model.AddressName,
                AddressType = model.AddressType,
                AddressLongitude = model.AddressLongitude,
                AddressLatitude = model.AddressLatitude,
                ServerId = model.ServerId,
                Id = model.Id
            };
        }
    }
}
