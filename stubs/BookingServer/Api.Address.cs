// Part of the booking-server stand-in: the address endpoints. Reverse geocoding and the pickup
// points near a point come from the places of data/places.json; the favourite addresses are kept
// per customer (the header's Id).
using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Http;
using Shared.Connect.Model;
using Shared.Core.MapUtils;

namespace BookingServer
{
    public sealed partial class Api
    {
        /// <summary>A place names a point no farther than this (metres); farther, the point has no address.</summary>
        const double GeocodeMetres = 2000;

        /// <summary>The pickup points offered near a point: this many at most, no farther than PickupPointMetres.</summary>
        const int PickupPointCount = 5;
        const double PickupPointMetres = 1000;

        /// <summary>Two favourites of the same kind this close (metres) are the same place.</summary>
        const double SameFavoriteMetres = 10;

        partial void RegisterAddress()
        {
            Legacy<BaGeocodingRequest>("GetAddress", ReverseGeocode);
            Json<GetAddressNearbyRequest>("GetAddressNearby", (header, request) => PickupPointsNear(request));
            Json<GetAllFavAddressRequest>("GetAllFavAddress", (header, request) => AllFavorites(header));
            Json<FavoriteAddressCrudRequest>("FavoriteAddressCrud", ChangeFavorite);
        }

        /// <summary>The nearest place names the point; with none near it, both texts are empty.</summary>
        BaGeocodingResponse ReverseGeocode(BaGeocodingRequest request)
        {
            var place = PlacesWithin(request.Lat, request.Lng, GeocodeMetres).FirstOrDefault();
            return new BaGeocodingResponse
            {
                Name = place?.Name ?? "",
                FormattedAddress = place?.Address ?? ""
            };
        }

        GetAddressNearbyResponse PickupPointsNear(GetAddressNearbyRequest request) => new GetAddressNearbyResponse
        {
            Models = PlacesWithin(request.Lat, request.Lng, PickupPointMetres).Take(PickupPointCount).Select(place => new AddressWithId
            {
                Id = place.PlaceId,
                Name = place.Name,
                FormattedAddress = place.Address,
                Lat = (float)place.Lat,
                Lng = (float)place.Lng
            }).ToList()
        };

        /// <summary>The places within the distance of the point, the nearest first.</summary>
        IEnumerable<Place> PlacesWithin(double lat, double lng, double metres) =>
            Search.Ranked(_data.Places.Where(place => Search.Metres(lat, lng, place) <= metres), "", lat, lng);

        GetAllFavAddressResponse AllFavorites(HttpHeaderRequest header)
        {
            var customerId = FavoriteOwner(header);
            lock (_data.Favorites)
                return new GetAllFavAddressResponse { FavoriteAddresses = FavoritesOf(customerId).ToList() };
        }

        FavoriteAddressCrudResponse ChangeFavorite(HttpHeaderRequest header, FavoriteAddressCrudRequest request)
        {
            var customerId = FavoriteOwner(header);
            lock (_data.Favorites)
            {
                var favorites = FavoritesOf(customerId);
                switch (request.ActionCommandType)
                {
                    case ActionCommandType.Create:
                        return new FavoriteAddressCrudResponse { Model = SaveFavorite(favorites, null, request) };
                    case ActionCommandType.Update:
                        return new FavoriteAddressCrudResponse { Model = SaveFavorite(favorites, FindFavorite(favorites, request.Id), request) };
                    case ActionCommandType.Delete:
                        var removed = FindFavorite(favorites, request.Id);
                        favorites.Remove(removed);
                        return new FavoriteAddressCrudResponse { Model = removed };
                    default:
                        throw new ApiException(ErrorCode.InvalidData, "Thao tác không hợp lệ");
                }
            }
        }

        /// <summary>
        /// Saves the request's address over the favourite given (or a new one). A customer keeps one
        /// Home, one Work and one School, and one favourite of a kind at a place: a save that meets
        /// an earlier one of these replaces it.
        /// </summary>
        FavoriteAddress SaveFavorite(List<FavoriteAddress> favorites, FavoriteAddress old, FavoriteAddressCrudRequest request)
        {
            if (!Enum.IsDefined(typeof(FavoriteAddressType), request.AddressType))
                throw new ApiException(ErrorCode.InvalidData, "Loại địa chỉ không hợp lệ");
            if (request.Lat.Equals(0) || request.Lng.Equals(0))
                throw new ApiException(ErrorCode.InvalidData, "Địa chỉ chưa có vị trí trên bản đồ");
            if (string.IsNullOrWhiteSpace(request.Address) && string.IsNullOrWhiteSpace(request.Name))
                throw new ApiException(ErrorCode.InvalidData, "Vui lòng nhập địa chỉ");
            if (request.AddressType == FavoriteAddressType.Favorite && string.IsNullOrWhiteSpace(request.CustomName) && string.IsNullOrWhiteSpace(request.Name))
                throw new ApiException(ErrorCode.InvalidData, "Vui lòng nhập tên địa điểm");

            var saved = new FavoriteAddress
            {
                AddressType = request.AddressType,
                Address = request.Address?.Trim(),
                Name = request.Name?.Trim(),
                CustomName = request.CustomName?.Trim(),
                Lat = request.Lat,
                Lng = request.Lng
            };
            saved.Id = old?.Id
                ?? favorites.FirstOrDefault(favorite => IsSameFavorite(favorite, saved))?.Id
                ?? "fav-" + ++_data.LastFavoriteId;
            favorites.RemoveAll(favorite => favorite.Id != saved.Id && IsSameFavorite(favorite, saved));
            var index = favorites.FindIndex(favorite => favorite.Id == saved.Id);
            if (index >= 0)
                favorites[index] = saved;
            else
                favorites.Add(saved);
            return saved;
        }

        static bool IsSameFavorite(FavoriteAddress one, FavoriteAddress other)
        {
            if (one.AddressType != other.AddressType)
                return false;
            if (one.AddressType == FavoriteAddressType.Home || one.AddressType == FavoriteAddressType.Work || one.AddressType == FavoriteAddressType.School)
                return true;
            return SphericalUtil.ComputeDistanceBetween(one.Lat, one.Lng, other.Lat, other.Lng) <= SameFavoriteMetres;
        }

        static FavoriteAddress FindFavorite(List<FavoriteAddress> favorites, string id) =>
            favorites.FirstOrDefault(favorite => !string.IsNullOrEmpty(id) && favorite.Id == id)
            ?? throw new ApiException(ErrorCode.Deleted, "Địa chỉ không tồn tại hoặc đã bị xoá");

        /// <summary>The favourites belong to the customer the header names; without one there is nobody signed in.</summary>
        static string FavoriteOwner(HttpHeaderRequest header) =>
            string.IsNullOrEmpty(header?.Id) ? throw new ApiException(ErrorCode.ExpiredToken, "Phiên đăng nhập đã hết hạn") : header.Id;

        List<FavoriteAddress> FavoritesOf(string customerId)
        {
            if (!_data.Favorites.TryGetValue(customerId, out var favorites))
                _data.Favorites[customerId] = favorites = new List<FavoriteAddress>();
            return favorites;
        }
    }
}
