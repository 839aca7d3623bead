// Stand-in for the phone's Xamarin.Forms platform services (Device.PlatformServices), the device
// information and the system resources provider (not a real platform).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Console
{
    /// <summary>
    /// Supplies Xamarin.Forms' platform services for a text console instead of a device. Work for
    /// the main thread is posted to the shared MainThread, and timers and tickers fire there too.
    /// Unlike a real platform, it always reports Android with a light theme, gives fixed font and
    /// native sizes and the default colour for every name, returns a null stream for any URI, and
    /// has no isolated storage. Opening a URI or quitting only adds a notice.
    /// </summary>
    class PlatformServices : IPlatformServices
    {
        readonly MainThread _main;

        public PlatformServices(MainThread main)
        {
            _main = main;
        }

        public bool IsInvokeRequired => !_main.IsCurrent;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => _main.Post(action);

        public Ticker CreateTicker() => new ConsoleTicker(_main);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Subtitle: return 18;
                case NamedSize.Large: return 20;
                case NamedSize.Title: return 22;
                case NamedSize.Header: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on the text screen.");

        public void OpenUriAction(Uri uri) => Phone.Notice("OPEN URI: " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _main.Post(() =>
            {
                if (!callback())
                    timer.Dispose();
            }), null, interval, interval);
        }

        public void QuitApplication() => Phone.Notice("QUIT REQUESTED");

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(100, 20));
    }

    // Animations finish at once: each tick moves a virtual clock ten seconds on.
    class ConsoleTicker : Ticker
    {
        readonly MainThread _main;
        long _time;
        volatile bool _enabled;

        public ConsoleTicker(MainThread main)
        {
            _main = main;
        }

        protected override void EnableTimer()
        {
            _enabled = true;
            _main.Post(Tick);
        }

        protected override void DisableTimer()
        {
            _enabled = false;
        }

        void Tick()
        {
            if (!_enabled)
                return;
            _time += 10000;
            SendSignals(_time);
            if (_enabled)
                _main.Post(Tick);
        }
    }

    class ConsoleDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(720, 1280);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 2;
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
