/*
 * Values start at 1, so the default value 0 names no member.
 */
namespace Shared.Connect.Constant
{
    public enum AddressRequestType
    {
        Google = 1,

        ValneFen = 2,
    }
}
