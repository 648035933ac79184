/*
 * Names the looks a popup's content can be built with.
 */
namespace Shared.Core.Dialog
{
    public enum AbstractPopupTheme
    {
        BorderButton,
        MaterialiOS,
        AndroidButton
    }
}
