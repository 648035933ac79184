namespace Shared.Business.Config
{
    /// <summary>The provider that completes a typed address; the JSON may give the name or the number.</summary>
    public enum SearchAutoCompleteType
    {
        ValneFen,
        Google,
        VietMap,
        ValneFenV2
    }
}
