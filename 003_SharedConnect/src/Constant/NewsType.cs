/*
 * Two news kinds, numbered from 1, so 0 matches neither.
 */
namespace Shared.Connect.Constant
{
    public enum NewsType
    {
        News = 1,
        BackGround = 2
    }
}
