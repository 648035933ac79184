using System.IO;
using Xamarin.Essentials;

namespace Shared.Business.Storage.Dao
{
    /// <summary>What happened in the trip in progress, kept until the trip is over.</summary>
    public static class BookedHistoryDao
    {
        private const string FileName = "booked-history.json";

        public static void DeleteAll()
        {
            File.Delete(Path.Combine(FileSystem.AppDataDirectory, FileName));
        }
    }
}
