using System.Collections.Generic;
using System.Linq;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect.Controller;
using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage
{
    /// <summary>
    /// The reference data synced from the server (SessionStore.Current). The synced sets are kept
    /// in the app's folder as the server sent them, since a sync sends only the sets whose version
    /// changed; Companies and Regions are built from them at first use and after each Update.
    /// </summary>
    public class ReferenceDataStore
    {
        private readonly JsonFile<List<SyncCompany>> _companies = new JsonFile<List<SyncCompany>>("companies.json");
        private readonly JsonFile<List<SyncVehicleType>> _vehicleTypes = new JsonFile<List<SyncVehicleType>>("vehicle-types.json");
        private readonly JsonFile<List<SyncLandmark>> _landmarks = new JsonFile<List<SyncLandmark>>("landmarks.json");
        private readonly JsonFile<List<SyncRoute>> _routes = new JsonFile<List<SyncRoute>>("routes.json");
        private readonly JsonFile<List<SyncRouteVehicle>> _routeVehicles = new JsonFile<List<SyncRouteVehicle>>("route-vehicles.json");
        private readonly JsonFile<List<SyncFeedbackType>> _feedbackTypes = new JsonFile<List<SyncFeedbackType>>("feedback-types.json");

        private List<Company> _companyList;
        private Dictionary<int, RegionArea> _regions;

        public List<Company> Companies
        {
            get
            {
                if (_companyList == null)
                    Build();
                return _companyList;
            }
        }

        /// <summary>The served regions by LandmarkId, each with its routes (by RouteOrder) and its company.</summary>
        public Dictionary<int, RegionArea> Regions
        {
            get
            {
                if (_regions == null)
                    Build();
                return _regions;
            }
        }

        /// <summary>The kinds of feedback a customer can send.</summary>
        public List<SyncFeedbackType> FeedbackTypes => _feedbackTypes.Read();

        /// <summary>The cancel reasons the server gave last, for when it cannot be asked.</summary>
        public List<CancelReason> ReasonCancelList { get; set; }

        /// <summary>
        /// Keeps the sets of a sync reply, the config parameters included, and their versions; a
        /// set the reply leaves null is unchanged and stays as held.
        /// </summary>
        public void Update(SyncDataBaWayResponse response)
        {
            if (response.Companies != null)
                _companies.Write(response.Companies);
            if (response.VehicleTypes != null)
                _vehicleTypes.Write(response.VehicleTypes);
            if (response.Landmarks != null)
                _landmarks.Write(response.Landmarks);
            if (response.Routes != null)
                _routes.Write(response.Routes);
            if (response.RouteVehicles != null)
                _routeVehicles.Write(response.RouteVehicles);
            if (response.FeedbackTypes != null)
                _feedbackTypes.Write(response.FeedbackTypes);
            if (response.HighLights != null)
                HighLightAddressDao.DeleteAndInsertAll(response.HighLights.Select(highLight => new HighLightAddress(highLight)));
            ConfigParam.Update(response.Configs);

            VersionDataDao.Update(new VersionData
            {
                CompanyVersion = response.CompanyVersion,
                VehicleTypeVersion = response.VehicleTypeVersion,
                LandmarkVersion = response.LandmarkVersion,
                RouteVersion = response.RouteVersion,
                RouteVehicleVersion = response.RouteVehicleVersion,
                FeedbackTypeVersion = response.FeedbackTypeVersion,
                ConfigVersion = response.ConfigVersion,
                HighLightVersion = response.HighLightVersion
            });

            Build();
        }

        private void Build()
        {
            var companies = _companies.Read().Select(company => new Company(company)).ToList();
            var vehicleTypes = _vehicleTypes.Read().ToDictionary(vehicleType => vehicleType.VehicleId);
            var routeVehicles = _routeVehicles.Read();
            var routes = _routes.Read()
                .OrderBy(route => route.RouteOrder)
                .Select(route => new Route(route, routeVehicles
                    .Where(routeVehicle => routeVehicle.RouteId == route.RouteId && vehicleTypes.ContainsKey(routeVehicle.VehicleId))
                    .Select(routeVehicle => new VehicleType(vehicleTypes[routeVehicle.VehicleId], routeVehicle.DefaultActive))
                    .ToList()))
                .ToList();

            _companyList = companies;
            _regions = _landmarks.Read().ToDictionary(landmark => landmark.LandmarkId, landmark => new RegionArea(new Landmark(landmark))
            {
                Routes = routes.Where(route => route.LandmarkId == landmark.LandmarkId).ToList(),
                Company = companies.FirstOrDefault(company => company.CompanyKey == landmark.CompanyKey)
            });
        }
    }
}
