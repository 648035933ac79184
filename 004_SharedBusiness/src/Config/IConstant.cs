namespace Shared.Business.Config
{
    /// <summary>Marks the settings classes that are read from the server's config parameters.</summary>
    public interface IConstant
    {
    }
}
