/*
 * Car type codes by route, 0 to 4; Normal is the default zero value.
 */
namespace Shared.Connect.Constant
{
    public enum CarTypeByRoute
    {
        Normal = 0,
        AirPort = 1,
        CarContract = 2,
        ReturnTaxi = 3,
        Bike = 4
    }
}
