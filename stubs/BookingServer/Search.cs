// Part of the booking-server stand-in: the BA address search service (search by text near a
// point, and add2geo: the place a text names) and Google Places (autocomplete, details, nearby),
// both over the places in data/places.json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Connect.BASearch;
using Shared.Core.MapUtils;

namespace BookingServer
{
    static class Search
    {
        const int DefaultSize = 10;

        public static async Task<IResult> Answer(ServerData data, string service, HttpContext context)
        {
            if (string.IsNullOrEmpty(context.Request.Headers["ApiKey"]))
                return Results.Unauthorized();
            var body = JObject.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync());
            var keys = (string)body["keys"];
            var found = Matching(data, keys);
            if (service == "search")
            {
                double lat = (double?)body["lat"] ?? 0, lng = (double?)body["lng"] ?? 0, distance = (double?)body["distance"] ?? 0;
                var size = (int?)body["size"] ?? 0;
                found = Ranked(found.Where(place => distance <= 0 || Metres(lat, lng, place) <= distance), keys, lat, lng)
                    .Take(size > 0 ? size : DefaultSize);
            }
            else if (service != "add2geo")
            {
                return Results.NotFound();
            }
            var reply = new
            {
                errorcode = 0,
                state = true,
                RequestId = 0,
                Data = found.Select(place => new SearchAddressModel
                {
                    Name = place.Name,
                    Address = place.Address,
                    Coords = new List<LatLng> { new LatLng { Lat = place.Lat, Lng = place.Lng } },
                    Kindname = place.Kind,
                    Searchstr = place.Name + ", " + place.Address,
                    ShapeId = (int)(place.Kind == "street" ? ShapeIdType.Street : ShapeIdType.Place)
                })
            };
            return Results.Text(JsonConvert.SerializeObject(reply), "application/json");
        }

        /// <summary>The places whose name and address have a word starting with each word of the text, accents and case aside.</summary>
        public static IEnumerable<Place> Matching(ServerData data, string text)
        {
            var words = Words(text);
            return data.Places.Where(place => words.Length > 0 && Holds(place.Name + " " + place.Address, words));
        }

        /// <summary>The places that the text names first, then the nearest to the point, if there is one.</summary>
        public static IEnumerable<Place> Ranked(IEnumerable<Place> places, string text, double? lat, double? lng) =>
            places.OrderBy(place => Holds(place.Name, Words(text)) ? 0 : 1)
                .ThenBy(place => lat == null ? 0 : Metres(lat.Value, lng.Value, place));

        public static double Metres(double lat, double lng, Place place) => SphericalUtil.ComputeDistanceBetween(lat, lng, place.Lat, place.Lng);

        static bool Holds(string text, string[] words)
        {
            var textWords = Words(text);
            return words.All(word => textWords.Any(textWord => textWord.StartsWith(word)));
        }

        static string[] Words(string text) => Plain(text).Split(' ', System.StringSplitOptions.RemoveEmptyEntries);

        static string Plain(string text)
        {
            var plain = new StringBuilder();
            foreach (var c in (text ?? "").ToLowerInvariant().Replace('đ', 'd').Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    plain.Append(char.IsLetterOrDigit(c) ? c : ' ');
            return plain.ToString();
        }
    }

    static class Places
    {
        public static IResult Answer(ServerData data, string kind, IQueryCollection query)
        {
            object reply;
            if (string.IsNullOrEmpty(query["key"]))
                reply = new { status = "REQUEST_DENIED" };
            else if (kind == "autocomplete")
            {
                // An empty or missing input yields ZERO_RESULTS here, whereas the Google Places
                // API answers such a request with INVALID_REQUEST; the location here only orders
                // the matches and never filters them, and radius and the other autocomplete
                // parameters are ignored.
                var found = Nearest(Search.Matching(data, query["input"]), query["input"], query["location"]).Take(5).ToList();
                reply = new
                {
                    status = found.Count == 0 ? "ZERO_RESULTS" : "OK",
                    predictions = found.Select(place => new
                    {
                        place_id = place.PlaceId,
                        description = place.Name + ", " + place.Address,
                        structured_formatting = new { main_text = place.Name, secondary_text = place.Address }
                    })
                };
            }
            else if (kind == "details")
            {
                var place = data.Places.FirstOrDefault(p => p.PlaceId == query["placeid"]);
                reply = place == null ? new { status = "NOT_FOUND" } : (object)new
                {
                    status = "OK",
                    result = new { place_id = place.PlaceId, name = place.Name, formatted_address = place.Address, geometry = Geometry(place) }
                };
            }
            else if (kind == "nearbysearch")
            {
                // This nearby search ignores radius, type and keyword, and it answers without a
                // location, ranking all places by nothing; the Google Places API refuses a request
                // with no location as INVALID_REQUEST, and it pages results with a
                // next_page_token, which this stub never returns.
                var found = Nearest(data.Places, "", query["location"]).Take(20).ToList();
                reply = new
                {
                    status = found.Count == 0 ? "ZERO_RESULTS" : "OK",
                    results = found.Select(place => new { place_id = place.PlaceId, name = place.Name, vicinity = place.Address, geometry = Geometry(place) })
                };
            }
            else
                return Results.NotFound();
            return Results.Text(JsonConvert.SerializeObject(reply), "application/json");
        }

        static object Geometry(Place place) => new { location = new { lat = place.Lat, lng = place.Lng } };

        /// <summary>Ranked by the text and the distance from the "lat,lng" location, when one is given.</summary>
        static IEnumerable<Place> Nearest(IEnumerable<Place> places, string text, string location)
        {
            var point = (location ?? "").Split(',');
            if (point.Length == 2 && double.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
                return Search.Ranked(places, text, lat, lng);
            return Search.Ranked(places, text, null, null);
        }
    }
}
