namespace Shared.Core.Constant
{
    /// <summary>The languages of the texts, in the order the texts are given: Vietnamese, English, Chinese.</summary>
    public enum LocaleLanguage
    {
        Vietnamese,
        English,
        Chinese
    }
}
