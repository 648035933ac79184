namespace Shared.Business.Utilities
{
    public static partial class UiUtils
    {
        /// <summary>The image, or defaultImage when the image is blank.</summary>
        public static string GetImageValid(this string image, string defaultImage)
        {
            return string.IsNullOrWhiteSpace(image) ? defaultImage : image;
        }
    }
}
