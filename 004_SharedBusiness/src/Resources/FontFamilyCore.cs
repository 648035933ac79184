namespace Shared.Business.Resources
{
    /// <summary>The icon fonts, the same files as the core library's.</summary>
    public class FontFamilyCore
    {
        public const string FontAwesome5ProLight = Core.Resources.FontFamilyCore.FontAwesome5ProLight;
        public const string FontAwesome5Solid = Core.Resources.FontFamilyCore.FontAwesome5Solid;
        public const string FontAwesome6ProLight = Core.Resources.FontFamilyCore.FontAwesome6ProLight;
    }
}
