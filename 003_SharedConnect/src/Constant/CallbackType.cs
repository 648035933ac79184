/*
 * Callback outcome; the default 0 is None, followed by three sent results.
 */
namespace Shared.Connect.Constant
{
    public enum CallbackType : int
    {
        None = 0,
        SentSuccess = 1,
        SentFail = 2,
        SentInvalidData = 3,
    }
}
