/*
 * Declares one parameterless void callback that implementers must supply.
 */
namespace Shared.Core.MVVM
{
    public interface IOnCreateView
    {
        void OnCreateView();
    }
}
