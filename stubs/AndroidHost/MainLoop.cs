// Part of the device stand-in: the app's main thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace AndroidHost
{
    /// <summary>
    /// One thread that runs what is posted to it in order, as Android's main looper does. Await
    /// continuations, BeginInvokeOnMainThread and Device.StartTimer land here.
    /// </summary>
    public sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread;
        long _lastPost;

        public MainLoop()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        /// <summary>The first exception that reached the loop: on Android it ends the app.</summary>
        public Exception Crash { get; private set; }

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Exchange(ref _lastPost, Environment.TickCount64);
            _queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == _thread)
                d(state);
            else
                Invoke(() => { d(state); return 0; });
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the function on the main thread and waits for its result.</summary>
        public T Invoke<T>(Func<T> function)
        {
            var result = new TaskCompletionSource<T>();
            _queue.Add(() =>
            {
                try { result.SetResult(function()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits until the loop is idle and nothing was posted for a moment, so that the work a
        /// command started (its awaits, its posts) is done before the screen is shown.
        /// </summary>
        public void Settle(int quietMs = 200, int maxMs = 3000)
        {
            var end = Environment.TickCount64 + maxMs;
            while (Environment.TickCount64 < end)
            {
                Invoke(() => 0);
                if (_queue.Count == 0 && Environment.TickCount64 - Interlocked.Read(ref _lastPost) >= quietMs)
                    return;
                Thread.Sleep(20);
            }
        }

        void Run()
        {
            SetSynchronizationContext(this);
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Crash ??= e; }
            }
        }
    }
}
