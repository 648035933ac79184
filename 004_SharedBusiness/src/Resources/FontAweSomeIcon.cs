namespace Shared.Business.Resources
{
    /// <summary>Font Awesome glyphs, by their code point.</summary>
    public class FontAweSomeIcon
    {
        public const string LocationCrosshairs = "\uf601";
        public const string MapMarkerAlt = "\uf3c5";
        public const string InfoCircle = "\uf05a";
    }
}
