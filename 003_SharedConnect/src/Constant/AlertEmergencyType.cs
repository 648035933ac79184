/*
 * Alert kinds; Warning is 0, so it is the default value.
 */
namespace Shared.Connect.Constant
{
    public enum AlertEmergencyType
    {
        Warning = 0,

        Security = 1,
    }
}
