using System;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>A confirm step driven by ConfirmProcess: its rows, and the route drawn and priced.</summary>
    public interface IConfirmProcess
    {
        ConfirmFragmentProperty Property { get; }

        /// <summary>Draws and prices the route; callback tells whether that succeeded.</summary>
        void ShowDirections(Action<bool> callback);

        void RemoveDirections();
    }
}
