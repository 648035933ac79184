// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and the platform services of a headless device.
// The main thread is the SynchronizationContext that Init is called on: the device's main loop.
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>
    /// Init keeps the calling thread's context as the main thread and registers a system resources
    /// provider, and Forms then uses PlatformServices for threads, timers, sizes and storage; the
    /// real Init also sets up device information and renderers from the activity, which this stub
    /// leaves out.
    /// </summary>
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices(SynchronizationContext.Current);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
        }

        sealed class PlatformServices : IPlatformServices
        {
            readonly SynchronizationContext _mainThread;
            readonly Thread _thread;

            public PlatformServices(SynchronizationContext mainThread)
            {
                _mainThread = mainThread;
                _thread = Thread.CurrentThread;
            }

            public bool IsInvokeRequired => Thread.CurrentThread != _thread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light in this stub, while the real Android service reads the theme from the
            /// device's night-mode configuration.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => _mainThread.Post(_ => action(), null);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => _mainThread.Post(__ =>
                {
                    if (!callback())
                        timer.Dispose();
                }, null), null, interval, interval);
            }

            public Ticker CreateTicker() => new MainThreadTicker(this);

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                    var builder = new StringBuilder();
                    foreach (var b in hash)
                        builder.Append(b.ToString("x2"));
                    return builder.ToString();
                }
            }

            /// <summary>Android's sizes in dp for the named sizes.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Header: return 96;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>Only native renderers load images or open links through these; the text screen has none.</summary>
            public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

            /// <summary>The app's store for cached files (Forms keeps downloaded images there).</summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore();

            /// <summary>
            /// The real Android service opens the link with a view intent, while this stub throws.
            /// </summary>
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();

            public void QuitApplication()
            {
            }

            /// <summary>Nothing is drawn, so a view takes no room of its own.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        }

        /// <summary>Animation frames at 60 a second, run on the main thread.</summary>
        sealed class MainThreadTicker : Ticker
        {
            readonly PlatformServices _services;
            Timer _timer;

            public MainThreadTicker(PlatformServices services)
            {
                _services = services;
            }

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => _services.BeginInvokeOnMainThread(() => SendSignals()), null, 0, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        /// <summary>Files under the device's cache folder for the app.</summary>
        sealed class UserStore : IIsolatedStorageFile
        {
            static readonly string Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "AndroidHost-cache");

            static string Full(string path) => System.IO.Path.Combine(Root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(System.IO.Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(System.IO.Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(System.IO.File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(Full(path))));

            public Task<System.IO.Stream> OpenFileAsync(string path, System.IO.FileMode mode, System.IO.FileAccess access) =>
                Task.FromResult<System.IO.Stream>(System.IO.File.Open(Full(path), mode, access));

            public Task<System.IO.Stream> OpenFileAsync(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) =>
                Task.FromResult<System.IO.Stream>(System.IO.File.Open(Full(path), mode, access, share));
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Always an empty dictionary here, while the real Android provider fills it with the
            /// platform's named text styles.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
