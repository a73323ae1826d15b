// Stand-in for Xamarin.Forms.Forms (Forms.Init) of Xamarin.Forms.Platform.Android: headless platform services.
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        // Sets Device.PlatformServices (main thread = the main Looper), Device.Info and the system
        // resources, then registers what the loaded assemblies export (renderers, effects, fonts, dependencies).
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            // The idiom is always Phone in this stub; Xamarin.Forms picks Tablet on a large
            // screen.
            Device.SetIdiom(TargetIdiom.Phone);
            if (IsInitialized)
                return;
            Device.Info = new AndroidDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportFontAttribute) });
            IsInitialized = true;
        }

        static void Post(Action action, long delayMillis = 0) => new Handler(Android.OS.Looper.MainLooper).PostDelayed(action, delayMillis);

        sealed class AndroidPlatformServices : IPlatformServices
        {
            static readonly HttpClient http = new HttpClient();

            public bool IsInvokeRequired => Android.OS.Looper.MyLooper() != Android.OS.Looper.MainLooper;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light in this stub; Xamarin.Forms reads night mode from the configuration's
            /// UI mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Post(action);

            public Ticker CreateTicker() => new LooperTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                var bytes = MD5.HashData(Encoding.UTF8.GetBytes(input));
                return Convert.ToHexString(bytes).ToLowerInvariant();
            }

            // sizes in dp as Android's default text appearances give them
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Caption: return 12;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);

            public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorageFileWrapper(IsolatedStorageFile.GetUserStoreForApplication());

            /// <summary>
            /// Only writes the URI to stdout; Xamarin.Forms starts an activity with a view intent
            /// for it.
            /// </summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine("OpenUri: " + uri);

            // as a Handler's postDelayed loop: the callback runs on the main thread until it returns false
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                var millis = (long)interval.TotalMilliseconds;
                void Tick()
                {
                    if (callback())
                        Post(Tick, millis);
                }
                Post(Tick, millis);
            }

            public void QuitApplication()
            {
                Console.WriteLine("Application quit");
                Android.OS.Looper.MainLooper.Quit();
            }

            // no native views measure here: a view's native size is empty
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        }

        // a phone of 1080 x 1920 px at 3 px per dp
        sealed class AndroidDeviceInfo : DeviceInfo
        {
            /// <summary>
            /// Fixed sizes in this stub; Xamarin.Forms reads them from the display metrics.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 1920);

            public override Size ScaledScreenSize => new Size(360, 640);

            public override double ScalingFactor => 3;
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// An empty dictionary in this stub; Xamarin.Forms fills it with the Device.Styles text
            /// styles.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        // animation frames every 16 ms on the main Looper while animations run
        sealed class LooperTicker : Ticker
        {
            bool enabled;

            protected override void EnableTimer()
            {
                if (enabled)
                    return;
                enabled = true;
                Post(Frame, 16);
            }

            protected override void DisableTimer() => enabled = false;

            void Frame()
            {
                if (!enabled)
                    return;
                SendSignals(-1);
                if (enabled)
                    Post(Frame, 16);
            }
        }

        sealed class IsolatedStorageFileWrapper : IIsolatedStorageFile
        {
            readonly IsolatedStorageFile store;

            public IsolatedStorageFileWrapper(IsolatedStorageFile store)
            {
                this.store = store;
            }

            public Task CreateDirectoryAsync(string path)
            {
                store.CreateDirectory(path);
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(store.DirectoryExists(path));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(store.FileExists(path));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(store.GetLastWriteTime(path));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(store.OpenFile(path, mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(store.OpenFile(path, mode, access, share));
        }
    }
}
