/*
 * Declares a single parameterless void callback for implementing classes.
 */
namespace Shared.Core.MVVM
{
    public interface IOnDisappearView
    {
        void OnDisappearView();
    }
}
