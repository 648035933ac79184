using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Interface
{
    /// <summary>
    /// Passes the soft keyboard's changes, which the platform reports through
    /// NotifyOnSoftKeyboard, on to every subscriber.
    /// </summary>
    public class SoftKeyboardHandler : ISoftKeyboardCycle
    {
        private readonly List<ISoftKeyboardCycle> _subscribers = new List<ISoftKeyboardCycle>();

        public static SoftKeyboardHandler Current { get; } = new SoftKeyboardHandler();

        public void Subscribe(ISoftKeyboardCycle subscriber)
        {
            if (!_subscribers.Contains(subscriber))
            {
                _subscribers.Add(subscriber);
            }
        }

        /// <summary>Unsubscribing twice, or without subscribing, does nothing.</summary>
        public void UnSubscribe(ISoftKeyboardCycle subscriber)
        {
            _subscribers.Remove(subscriber);
        }

        /// <summary>Works on a copy, so a subscriber may unsubscribe from its own callback.</summary>
        public void NotifyOnSoftKeyboard(bool isVisible)
        {
            foreach (var subscriber in _subscribers.ToList())
            {
                subscriber.NotifyOnSoftKeyboard(isVisible);
            }
        }
    }
}
