/*
 * Shape identifier kinds; None is the default value 0.
 */
namespace Shared.Connect.BASearch
{
    public enum ShapeIdType
    {
        None = 0,
        Place = 1,
        Street = 2
    }
}
