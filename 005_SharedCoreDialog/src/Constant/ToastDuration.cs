/*
 * How long the platform keeps a toast on screen, shortest first.
 */
namespace Shared.Core.Constant
{
    public enum ToastDuration
    {
        VeryShort,
        Short,
        Normal,
        Long
    }
}
