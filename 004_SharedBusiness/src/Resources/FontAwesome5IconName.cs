namespace Shared.Business.Resources
{
    /// <summary>Font Awesome 5 glyphs, by their code point.</summary>
    public class FontAwesome5IconName
    {
        public const string FaExclamationTriangle = "\uf071";
    }
}
