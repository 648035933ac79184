namespace Shared.Core.Interface
{
    /// <summary>A view model that reacts to the soft keyboard showing or hiding.</summary>
    public interface ISoftKeyboardCycle
    {
        void NotifyOnSoftKeyboard(bool isVisible);
    }
}
