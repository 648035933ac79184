using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BookingServer;

namespace PrideZo.Tests
{
    /// <summary>
    /// The tests' machine: the app is pointed at it (the settings of the README), and the booking-server
    /// stand-in runs on it, in this process, from the first test that needs it.
    /// </summary>
    static class ThisMachine
    {
        static readonly Lazy<Server> Running = new Lazy<Server>(() => Server.StartAsync().GetAwaiter().GetResult());

        [ModuleInitializer]
        internal static void PointTheAppHere()
        {
            Environment.SetEnvironmentVariable("PRIDEZO_DOMAIN", "127.0.0.1");
            Environment.SetEnvironmentVariable("PRIDEZO_GATEWAY", Server.HttpUrl);
            Environment.SetEnvironmentVariable("GOOGLE_MAPS_API_URL", Server.HttpUrl);
        }

        public static Server BookingServer => Running.Value;

        /// <summary>Waits for a callback of the app's, which runs on the device's main thread.</summary>
        public static T Await<T>(TaskCompletionSource<T> callback)
        {
            Xunit.Assert.True(callback.Task.Wait(TimeSpan.FromSeconds(30)), "the callback never came");
            return callback.Task.Result;
        }
    }
}
