/*
 * Holds each font's name as a constant, so the file and family of a font are written in one place.
 */
namespace Shared.Core.Resources
{
    /// <summary>The icon and text fonts, as Android names an asset font: file#family.</summary>
    public class FontFamilyCore
    {
        /// <summary>
        /// These are only strings, so a misspelt or renamed font file is not caught when the code
        /// compiles.
        /// </summary>
        public const string FontAwesome5ProLight = "FontAwesome5ProLight.otf#Font Awesome 5 Pro Light";
        public const string FontAwesome5Solid = "FontAwesome5Solid.otf#Font Awesome 5 Free Solid";
        public const string FontAwesome6ProLight = "FontAwesome6ProLight.otf#Font Awesome 6 Pro Light";
        public const string FontAwesome6Solid = "FontAwesome6Solid.otf#Font Awesome 6 Free Solid";
        public const string FontJalbeTorLight = "JalbeTorLight.ttf#JalbeTor Light";
    }
}
