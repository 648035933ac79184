/*
 * Declares one parameterless void callback for implementers to supply.
 */
namespace Shared.Core.MVVM
{
    public interface IOnAppearView
    {
        void OnAppearView();
    }
}
