using Shared.Business.Storage.Bo;

namespace Shared.Business.Storage.Dao
{
    /// <summary>
    /// The versions of the reference data held, which the next sync sends so that the server
    /// answers only the sets that changed.
    /// </summary>
    public static class VersionDataDao
    {
        private static readonly JsonFile<VersionData> Versions = new JsonFile<VersionData>("version-data.json");

        /// <summary>All 0 when nothing is held.</summary>
        public static VersionData Get()
        {
            return Versions.Read();
        }

        internal static void Update(VersionData versions)
        {
            Versions.Write(versions);
        }

        /// <summary>Forgets the versions, so the next sync sends every set again.</summary>
        public static void DeleteAll()
        {
            Versions.Delete();
        }
    }
}
