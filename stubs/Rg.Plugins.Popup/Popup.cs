// Stand-in for Rg.Plugins.Popup: popup pages on a stack over the app's pages. Nothing is drawn
// natively; the device (stubs/AndroidHost) shows the top popup over the page under it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>The app's start: its process has no popup open yet.</summary>
        public static void Init()
        {
            Services.PopupNavigation.Instance.Clear();
        }

        /// <summary>The back key closes the top popup, unless the popup handles it; with no popup it goes on to the page.</summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = Services.PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top == null)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            if (!top.SendBackButtonPressed())
                Services.PopupNavigation.Instance.PopAsync();
            return true;
        }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        /// <summary>Kept as data: the text screen shows a popup at once, without moving it.</summary>
        public Animations.MoveAnimation Animation { get; set; }

        /// <summary>A tap outside the popup's content: closes it when CloseWhenBackgroundIsClicked.</summary>
        public async Task SendBackgroundClick()
        {
            if (CloseWhenBackgroundIsClicked)
                await Services.PopupNavigation.Instance.RemovePageAsync(this);
        }

        /// <summary>Popups are not closed by the back key unless they say so.</summary>
        protected override bool OnBackButtonPressed() => false;
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        readonly List<PopupPage> _popupStack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => _popupStack;

        internal void Clear() => _popupStack.Clear();

        /// <summary>The stack changes on the main thread, whichever thread asks.</summary>
        public Task PushAsync(PopupPage page, bool animate = true) => Device.InvokeOnMainThreadAsync(() =>
        {
            // A popup lives in the application, which gives it the app's resources and lifecycle.
            page.Parent = Application.Current;
            _popupStack.Add(page);
            page.SendAppearing();
        });

        public Task PopAsync(bool animate = true) => Device.InvokeOnMainThreadAsync(() =>
            _popupStack.Count == 0 ? Task.CompletedTask : RemovePageAsync(_popupStack[_popupStack.Count - 1], animate));

        public async Task PopAllAsync(bool animate = true)
        {
            while (_popupStack.Count > 0)
                await PopAsync(animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true) => Device.InvokeOnMainThreadAsync(() =>
        {
            if (_popupStack.Remove(page))
            {
                page.SendDisappearing();
                page.Parent = null;
            }
        });
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public class MoveAnimation
    {
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Bottom
    }
}
