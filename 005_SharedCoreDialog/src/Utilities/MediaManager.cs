/*
 * One shared instance exposes device vibration, timed in whole seconds through Xamarin.Essentials.
 */
using System;
using Xamarin.Essentials;

namespace Shared.Core.Utilities
{
    public class MediaManager
    {
        public static MediaManager Current { get; } = new MediaManager();

        public void PlayVibrator(int seconds) => Vibration.Vibrate(TimeSpan.FromSeconds(seconds));
    }
}
