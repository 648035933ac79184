// Part of the booking-server stand-in: the reference data sync and the gateway.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Shared.Connect.ApiCore;
using Shared.Connect.GateWay;
using Shared.Connect.Http.BaWay;

namespace BookingServer
{
    public sealed partial class Api
    {
        void Register()
        {
            Legacy<SyncDataBaWayRequest>("SyncDataBAWay", Sync);
            Json<CustomerSyncDomainRequest>("CustomerSyncDomain", (header, request) => SyncDomain(request));
            RegisterAccount();
            RegisterCard();
            RegisterAddress();
            RegisterBooking();
        }

        partial void RegisterAccount();
        partial void RegisterCard();
        partial void RegisterAddress();
        partial void RegisterBooking();

        /// <summary>Each set whose version differs from the client's, with its version.</summary>
        SyncDataBaWayResponse Sync(SyncDataBaWayRequest request)
        {
            var companies = _data.Companies.Cast<SyncCompany>().ToList();
            var routes = _data.Routes.Cast<SyncRoute>().ToList();
            var routeVehicles = _data.Routes.SelectMany(route => route.Vehicles.Select(vehicle =>
                new SyncRouteVehicle { RouteId = route.RouteId, VehicleId = vehicle.VehicleId, DefaultActive = vehicle.DefaultActive })).ToList();
            var response = new SyncDataBaWayResponse
            {
                CompanyVersion = VersionOf(companies),
                VehicleTypeVersion = VersionOf(_data.VehicleTypes),
                PriceVersion = VersionOf(_data.Prices),
                FeedbackTypeVersion = VersionOf(_data.FeedbackTypes),
                LandmarkVersion = VersionOf(_data.Landmarks),
                RouteVersion = VersionOf(routes),
                RouteVehicleVersion = VersionOf(routeVehicles),
                ConfigVersion = VersionOf(_data.Configs),
                HighLightVersion = VersionOf(_data.HighLights)
            };
            response.Companies = Changed(request.CompanyVersion, response.CompanyVersion, companies);
            response.VehicleTypes = Changed(request.VehicleTypeVersion, response.VehicleTypeVersion, _data.VehicleTypes);
            response.Prices = Changed(request.PriceVersion, response.PriceVersion, _data.Prices);
            response.FeedbackTypes = Changed(request.FeedbackTypeVersion, response.FeedbackTypeVersion, _data.FeedbackTypes);
            response.Landmarks = Changed(request.LandmarkVersion, response.LandmarkVersion, _data.Landmarks);
            response.Routes = Changed(request.RouteVersion, response.RouteVersion, routes);
            response.RouteVehicles = Changed(request.RouteVehicleVersion, response.RouteVehicleVersion, routeVehicles);
            response.Configs = Changed(request.ConfigVersion, response.ConfigVersion, _data.Configs);
            response.HighLights = Changed(request.HighLightVersion, response.HighLightVersion, _data.HighLights);
            return response;
        }

        static List<T> Changed<T>(int clientVersion, int serverVersion, List<T> set) => clientVersion == serverVersion ? null : set;

        /// <summary>A set's version follows its content (FNV-1a of its JSON), so it changes when the data does.</summary>
        static int VersionOf<T>(List<T> set)
        {
            var hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(set)))
                hash = (hash ^ b) * 16777619;
            return (int)(hash & 0x7fffffff) | 1;
        }

        /// <summary>The company that answers for the app's package; this machine serves all of its domains.</summary>
        CustomerSyncDomainResponse SyncDomain(CustomerSyncDomainRequest request)
        {
            var company = _data.Companies.FirstOrDefault(c => c.PackageNames.Contains(request.PackageName))
                ?? throw new ApiException(ErrorCode.ExistCompany, "Công ty không tồn tại");
            return new CustomerSyncDomainResponse
            {
                CompanyId = company.CompanyKey,
                CompanyName = company.Name,
                HttpDomain = Server.HttpUrl,
                TcpDomain = "127.0.0.1",
                TcpPort = Server.TcpPort,
                WebDomain = Server.HttpUrl,
                PrimaryColor = company.PrimaryColor,
                SecondColor = company.SecondColor,
                Gateway1Domain = Server.HttpUrl,
                Gateway2Domain = Server.HttpUrl
            };
        }
    }
}
