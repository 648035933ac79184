using System;
using System.Threading.Tasks;
using Shared.Core.Dialog;

namespace Shared.Core.JLocation
{
    /// <summary>
    /// Asks for the position again and again, with a spinner, until the caller's wait is over or
    /// the tries run out.
    /// </summary>
    public class WaitGps
    {
        private const int Tries = 5;
        private static readonly TimeSpan Pause = TimeSpan.FromSeconds(1);

        /// <summary>The callback gets true once isWaiting turns false, false when the tries run out.</summary>
        public async void Start(Action<bool> callback, Func<bool> isWaiting)
        {
            await WaitCircle.Show();
            var found = false;
            for (var i = 0; i < Tries && !found; i++)
            {
                await FuseLocationService.GetLocationWaitingAsync();
                found = !isWaiting();
                if (!found)
                    await Task.Delay(Pause);
            }
            await WaitCircle.Dismiss();
            callback(found);
        }
    }
}
