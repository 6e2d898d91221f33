// Stand-in for Xamarin.Forms.Forms and ExportRendererAttribute of Xamarin.Forms.Platform.Android: a headless Forms platform.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Stubs.Host;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AContext = global::Android.Content.Context;
using ABundle = global::Android.OS.Bundle;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static AContext Context { get; private set; }

        /// <summary>
        /// Points Forms at the stand-in platform: platform services on the UI thread, device info
        /// from the display metrics, system resources, the property store and the exported renderers.
        /// </summary>
        public static void Init(AContext activity, ABundle bundle)
        {
            Context = activity;
            global::Android.App.Application.Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            // The idiom here is always Phone; Xamarin.Forms on Android picks Tablet when the
            // smallest screen width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            readonly global::Android.Util.DisplayMetrics _metrics;

            public AndroidDeviceInfo(global::Android.Util.DisplayMetrics metrics)
            {
                _metrics = metrics;
            }

            public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

            public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

            public override double ScalingFactor => _metrics.Density;
        }

        sealed class ResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// This stub returns an empty dictionary, so Device.Styles keys such as TitleStyle
            /// resolve to nothing; Forms on Android fills them from the platform text appearances.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Application.Properties, kept in a file of the app's data folder.</summary>
        sealed class Deserializer : IDeserializer
        {
            const string PropertyStoreFile = "PropertyStore.forms";

            static string StorePath => Path.Combine(AndroidHost.DataDirectory, PropertyStoreFile);

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(StorePath))
                {
                    return Task.FromResult<IDictionary<string, object>>(null);
                }
                using (var stream = File.OpenRead(StorePath))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
                    return Task.FromResult((IDictionary<string, object>)serializer.ReadObject(stream));
                }
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                Directory.CreateDirectory(AndroidHost.DataDirectory);
                string temp = StorePath + ".tmp";
                using (var stream = File.Create(temp))
                {
                    new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
                }
                if (File.Exists(StorePath))
                {
                    File.Delete(StorePath);
                }
                File.Move(temp, StorePath);
                return Task.CompletedTask;
            }
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !AndroidHost.IsOnUiThread;

            /// <summary>
            /// The theme here is always Light; Forms on Android reads the night mode of the UI
            /// configuration and can report Dark.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => AndroidHost.Post(action);

            public Ticker CreateTicker() => new UiTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                    var text = new StringBuilder();
                    foreach (byte b in hash)
                    {
                        text.Append(b.ToString("x2"));
                    }
                    return text.ToString();
                }
            }

            /// <summary>The Android sizes in sp.</summary>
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
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>Images are not drawn by the stand-in, so nothing is downloaded or cached.</summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("The stand-in phone draws no images.");

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The stand-in phone draws no images.");

            public void OpenUriAction(Uri uri) => throw new NotSupportedException("The stand-in phone has no browser.");

            /// <summary>Like a Handler on the main looper: the callback runs on the UI thread and is re-posted while it returns true.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => AndroidHost.Post(() =>
                {
                    if (callback())
                    {
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        timer.Dispose();
                    }
                }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication() => throw new NotSupportedException("The stand-in phone quits through its host.");

            /// <summary>No native views are measured in the stand-in.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        }

        /// <summary>The animation clock: a 16 ms tick on the UI thread while animations run.</summary>
        sealed class UiTicker : Ticker
        {
            Timer _timer;

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => AndroidHost.Post(() => SendSignals(-1)), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }
}
