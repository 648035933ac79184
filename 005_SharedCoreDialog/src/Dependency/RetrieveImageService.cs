using System;
using System.IO;
using Xamarin.Forms;

namespace Shared.Core.Dependency
{
    public static class RetrieveImageService
    {
        /// <summary>Gives the picture in the base64 text, or the default picture when the text holds none.</summary>
        public static void RetrieveImageFromBase64(string base64, Action<ImageSource> onImage, string defaultImage)
        {
            byte[] bytes = null;
            if (!string.IsNullOrWhiteSpace(base64))
            {
                try
                {
                    bytes = Convert.FromBase64String(base64);
                }
                catch (FormatException)
                {
                    bytes = null;
                }
            }
            onImage(bytes == null ? ImageSource.FromFile(defaultImage) : ImageSource.FromStream(() => new MemoryStream(bytes)));
        }
    }
}
