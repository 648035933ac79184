// Part of the booking-server stand-in: its data, read from data/*.json, and its state in memory.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Connect.Controller;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Http.BaWay;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        public string Folder { get; private set; }
        public List<CompanyRecord> Companies { get; private set; }
        public List<SyncVehicleType> VehicleTypes { get; private set; }
        public List<SyncPrice> Prices { get; private set; }
        public List<SyncFeedbackType> FeedbackTypes { get; private set; }
        public List<SyncLandmark> Landmarks { get; private set; }
        public List<RouteRecord> Routes { get; private set; }
        public List<SyncHighLight> HighLights { get; private set; }
        public List<Place> Places { get; private set; }

        /// <summary>The news for the customers, newest first.</summary>
        public List<NewsV3> News { get; private set; }

        /// <summary>The config parameters: a key and its value, a plain text or JSON.</summary>
        public List<SyncConfig> Configs { get; private set; }

        /// <summary>The customers the server knows, by id.</summary>
        public Dictionary<string, Customer> Customers { get; } = new Dictionary<string, Customer>();

        public static ServerData Load(string folder)
        {
            T Read<T>(string name) => JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(folder, name + ".json")));
            var places = Read<List<Place>>("places");
            for (var i = 0; i < places.Count; i++)
                places[i].PlaceId = "place-" + (i + 1);
            return new ServerData
            {
                Folder = folder,
                Companies = Read<List<CompanyRecord>>("companies"),
                VehicleTypes = Read<List<SyncVehicleType>>("vehicletypes"),
                Prices = Read<List<SyncPrice>>("prices"),
                FeedbackTypes = Read<List<SyncFeedbackType>>("feedbacktypes"),
                Landmarks = Read<List<SyncLandmark>>("landmarks"),
                Routes = Read<List<RouteRecord>>("routes"),
                HighLights = Read<List<SyncHighLight>>("highlights"),
                Places = places,
                News = Read<List<NewsV3>>("news"),
                Configs = Read<JObject>("config").Properties()
                    .Select(p => new SyncConfig { Key = p.Name, Value = p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None) })
                    .ToList()
            };
        }
    }

    /// <summary>A company, with the app packages it answers the gateway for and its colours.</summary>
    public sealed class CompanyRecord : SyncCompany
    {
        public List<string> PackageNames { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondColor { get; set; }
    }

    /// <summary>A route with the vehicle types it offers.</summary>
    public sealed class RouteRecord : SyncRoute
    {
        public List<SyncRouteVehicle> Vehicles { get; set; }
    }

    /// <summary>A customer, created by sign-up; active once a code sent to the phone came back.</summary>
    public sealed class Customer
    {
        public string Id { get; set; }

        /// <summary>0 then nine digits (0912345678).</summary>
        public string Phone { get; set; }

        /// <summary>Given to the app by the code check; the calls that carry a user name and password send it.</summary>
        public string Password { get; set; }

        public string Name { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public long DateOfBirth { get; set; }
        public GenderEnum Gender { get; set; }

        /// <summary>The phone of the customer who referred this one.</summary>
        public string ReferCode { get; set; }

        public string ProfileImageBase64 { get; set; }
        public bool IsActive { get; set; }
        public int BonusPoints { get; set; }
    }

    public sealed class Place
    {
        public string PlaceId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public string Kind { get; set; }
    }
}
