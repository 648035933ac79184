// Stand-in for Xamarin.Essentials: the photo picker and the camera start their Android intents,
// which the device prints; the photo comes when the person takes one there (the device's photo
// command, a blank picture of the name in the app's folder) or goes back (none).
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public class FileResult
    {
        internal FileResult(string fullPath) => FullPath = fullPath;

        public string FullPath { get; }
    }

    public static class MediaPicker
    {
        /// <summary>A white PNG of one pixel.</summary>
        static readonly byte[] BlankPhoto = System.Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==");

        static TaskCompletionSource<FileResult> _photo;

        public static Task<FileResult> PickPhotoAsync() =>
            Open(new Intent(Intent.ActionPick, Android.Net.Uri.Parse("content://media/external/images/media")));

        public static Task<FileResult> CapturePhotoAsync() => Open(new Intent("android.media.action.IMAGE_CAPTURE"));

        static Task<FileResult> Open(Intent intent)
        {
            _photo = new TaskCompletionSource<FileResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            Platform.Activity.StartActivity(intent);
            return _photo.Task;
        }

        /// <summary>In the open picker or camera, takes the photo of the name, or goes back (null); false when neither is open.</summary>
        internal static bool Take(string name)
        {
            var photo = Interlocked.Exchange(ref _photo, null);
            if (photo == null)
                return false;
            var path = name == null ? null : Path.Combine(FileSystem.AppDataDirectory, name);
            if (path != null)
                File.WriteAllBytes(path, BlankPhoto);
            photo.SetResult(path == null ? null : new FileResult(path));
            return true;
        }
    }
}
