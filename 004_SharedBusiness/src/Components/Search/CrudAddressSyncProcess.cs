/*
 * Keeps the user's favorite addresses in step with a server, using the local address history store
 * as a cache behind the server calls. Loading the page fetches the favorites from the server,
 * replaces the stored rows with them plus up to five recent searches, and pushes the result to the
 * view model; if the fetch fails, the stored rows are shown instead. Inserting a favorite writes
 * it locally first, then sends a create or update request and reports the outcome through the
 * caller's callback. Removing sends a delete request and drops the local row only after the server
 * call completes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Http;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Data.RealmEntity;

namespace Shared.Business.Components.Search
{
    /// <summary>
    /// Overrides the base class's load, insert, update and remove with server-backed versions that
    /// share the base's view model.
    /// </summary>
    public class CrudAddressSyncProcess : CrudAddressLocalProcess
    {
        public CrudAddressSyncProcess(ISearchAddressPageViewModel<AddressHistory> vm) : base(vm)
        {
        }

        /// <summary>
        /// LoadDataFromApi is async void, so this returns before the server answers and the view
        /// model is updated later from the request callbacks.
        /// </summary>
        public override void LoadDataFirstTime()
        {
            LoadDataFromApi();
        }

        public override async Task InsertFavorite(BaAddress address, AddressHistoryType type, string serverId, Action<bool, string> callback)
        {
            // The current-location entry is neither stored nor sent, and the callback is not
            // invoked for it.
            if (type != AddressHistoryType.YourLocation)
            {
                // The row is stored before the request, so it stays local even if the server call
                // fails; the callback then gets false and the original server id.
                AddressHistoryDao.InsertAddress(address, type);
                await UpdateToServer(address, type, serverId, callback);
            }
        }

        /// <summary>
        /// Does nothing; an update request is sent only through InsertFavorite when a non-null
        /// server id is passed.
        /// </summary>
        public override void Update(IAddressHistory model)
        {
            return;
        }

        /// <summary>
        /// Being async void, callers cannot await this or observe its failures.
        /// </summary>
        public async override void Remove(IAddressHistory model)
        {
            if (model == null)
            {
                return;
            }

            // CompanyId becomes 0 when the session has no company list or the list is empty.
            var deleteRequest = new FavoriteAddressCrudRequest
            {
                Id = model.ServerId,
                Password = SessionStore.User.Password,
                UserName = SessionStore.User.Phone,
                CompanyId = SessionStore.Current.Companies?.FirstOrDefault()?.CompanyKey ?? 0,
                PhoneNumber = SessionStore.User.Phone,
                ActionCommandType = ActionCommandType.Delete,
            };

            // On error only a toast is shown and the local row is kept.
            await new FavoriteAddressCrudController()
                .IsWaiting(true)
                .OnSubscribe(deleteRequest)
                .OnError((i, response) =>
                {
                    Toast.Show(Strings.UpdateFailed, Core.Constant.ToastDuration.Normal);
                    return;
                })
                .OnFinish(() =>
                {
                    return;
                })
                .OnComplete(response =>
                {
                    Toast.Show(Strings.UpdateSucceed, Core.Constant.ToastDuration.Normal);
                    // The local row is deleted only after the server confirms the delete.
                    AddressHistoryDao.Delete(model);
                    return;
                });
        }

        private async Task UpdateToServer(BaAddress address, AddressHistoryType type, string modelServerId, Action<bool, string> callback)
        {
            // A null server id means the address has no server record yet, so Create is sent; for
            // example, an id of "42" sends Update with Id "42".
            var updateRequest = new FavoriteAddressCrudRequest
            {
                Id = modelServerId,
                Password = SessionStore.User.Password,
                UserName = SessionStore.User.Name,
                CompanyId = SessionStore.Current.Companies?.FirstOrDefault()?.CompanyKey ?? 0,
                PhoneNumber = SessionStore.User.Phone,
                ActionCommandType = (modelServerId != null) ? ActionCommandType.Update : ActionCommandType.Create,
            };

            updateRequest.Id = modelServerId;
            updateRequest.AddressType = FavouriteLocationUtils.ConvertToAddressTypeV2(type);
            updateRequest.Lng = address.Lng;
            updateRequest.Lat = address.Lat;
            updateRequest.Address = address.FormattedAddress;
            updateRequest.Name = address.Name;
            updateRequest.CustomName = address.CustomName;

            await new FavoriteAddressCrudController()
                .IsWaiting(false)
                .OnSubscribe(updateRequest)
                .OnError((i, response) =>
                {
                    callback?.Invoke(false, modelServerId);
                    return;
                })
                .OnComplete(response =>
                {
                    // On success the callback gets the id from the response, or null if the
                    // response carries no model.
                    callback?.Invoke(true, response.Model?.Id);
                    return;
                });
        }

        private async void LoadDataFromApi(bool isWaiting = false)
        {
            await new GetAllFavAddressController()
                .IsWaiting(isWaiting)
                .OnSubscribe(new GetAllFavAddressRequest()
                {
                    Password = SessionStore.User.Password,
                    UserName = SessionStore.User.Name,
                    CompanyId = SessionStore.Current.Companies?.FirstOrDefault()?.CompanyKey ?? 0,
                    PhoneNumber = SessionStore.User.Phone,
                })
                .OnError((i, response) =>
                {
                    // On failure the stored rows are shown, passing true, whereas both success
                    // paths pass false.
                    ViewModel.UpdateSyncFavoriteAddress(AddressHistoryDao.GetAll(), true);
                    return;
                })
                .OnFinish(
                    async () =>
                    {
                        // Runs when the request finishes, dismissing the wait circle.
                        await WaitCircle.Dismiss();
                        return;
                    })
                .OnComplete(response =>
                {
                    // An empty server list leaves local storage untouched and shows what is
                    // already stored.
                    if (response.FavoriteAddresses.Empty())
                    {
                        ViewModel.UpdateSyncFavoriteAddress(AddressHistoryDao.GetAll(), false);
                        return;
                    }

                    var addresses = response.FavoriteAddresses.Select(ToAddressHistory).ToList();
                    // Up to five recent searches, in the order GetAll returns them, are appended
                    // after the server favorites; with 3 favorites and 8 stored recent searches, 8
                    // rows are written.
                    var lastRecentSearch = AddressHistoryDao.GetAll().Where(addressHistory => addressHistory.AddressType == AddressHistoryType.RecentSearch).Take(5);
                    addresses.AddRange(lastRecentSearch);
                    // Replacing all rows drops local favorites the server no longer returns and
                    // recent searches beyond the first five.
                    AddressHistoryDao.DeleteAndInsertAll(addresses);

                    ViewModel.UpdateSyncFavoriteAddress(addresses, false);
                    return;
                });
        }

        /// <summary>
        /// Copies the server fields onto a new history entity, converting the server address type
        /// to the local history type.
        /// </summary>
        private AddressHistory ToAddressHistory(FavoriteAddress item)
        {
            return new AddressHistory
            {
                CustomName = item.CustomName,
                AddressType = FavouriteLocationUtils.ConvertToAddressHistoryType(item.AddressType),
                FormatAddress = item.Address,
                AddressName = item.Name,
                ServerId = item.Id,
                AddressLatitude = item.Lat,
                AddressLongitude = item.Lng
            };
        }
    }
}
