/*
 * Keeps the highlight addresses as one JSON list. All reads a fresh copy on each call, and a sync
 * overwrites the whole list in one write instead of merging into it.
 */
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Storage.Dao
{
    /// <summary>The well-known places of the reference data sync.</summary>
    public static class HighLightAddressDao
    {
        private static readonly JsonFile<List<HighLightAddress>> HighLights =
            new JsonFile<List<HighLightAddress>>("highlights.json");

        public static List<HighLightAddress> All()
        {
            return HighLights.Read();
        }

        internal static void DeleteAndInsertAll(IEnumerable<HighLightAddress> highLights)
        {
            // Write takes a List, so the sequence is enumerated here, and the records held before
            // are replaced.
            HighLights.Write(highLights.ToList());
        }
    }
}
