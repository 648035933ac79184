using System;
using System.Net;
using System.Net.Sockets;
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

        /// <summary>
        /// The stand-in takes two free ports, so that test runs and a stand-in started by hand
        /// do not meet; the app learns them from the gateway at its start.
        /// </summary>
        [ModuleInitializer]
        internal static void PointTheAppHere()
        {
            Environment.SetEnvironmentVariable("BOOKING_HTTP_PORT", FreePort().ToString());
            Environment.SetEnvironmentVariable("BOOKING_TCP_PORT", FreePort().ToString());
            Environment.SetEnvironmentVariable("PRIDEZO_DOMAIN", "127.0.0.1");
            Environment.SetEnvironmentVariable("PRIDEZO_GATEWAY", Server.HttpUrl);
            Environment.SetEnvironmentVariable("GOOGLE_MAPS_API_URL", Server.HttpUrl);
        }

        public static Server BookingServer => Running.Value;

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Waits for a callback of the app's, which runs on the device's main thread.</summary>
        public static T Await<T>(TaskCompletionSource<T> callback)
        {
            Xunit.Assert.True(callback.Task.Wait(TimeSpan.FromSeconds(30)), "the callback never came");
            return callback.Task.Result;
        }

        /// <summary>
        /// Runs the test while keys of the server's config (data/config.json) have other values,
        /// which the phones started meanwhile take at their start; then the keys are as before.
        /// </summary>
        public static void WithServerConfig(Action test, params (string Key, string Value)[] changes)
        {
            var configs = Array.ConvertAll(changes, change => BookingServer.Data.Configs.Find(config => config.Key == change.Key));
            var before = Array.ConvertAll(configs, config => config.Value);
            try
            {
                for (var i = 0; i < changes.Length; i++)
                    configs[i].Value = changes[i].Value;
                test();
            }
            finally
            {
                for (var i = 0; i < changes.Length; i++)
                    configs[i].Value = before[i];
            }
        }
    }
}
