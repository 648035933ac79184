/*
 * Reuses Core.Resources.Styles unchanged through an empty subclass in the business namespace.
 */
namespace Shared.Business.Resources
{
    public class Styles : Core.Resources.Styles
    {
    }   
}
