namespace Shared.Business.Storage.Bo
{
    /// <summary>The kind of area a landmark is, as the server numbers it.</summary>
    public enum GeographicType
    {
        Normal
    }
}
