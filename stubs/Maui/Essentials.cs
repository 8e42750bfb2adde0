// Stand-in for the device and OS services the app calls, and for MAUI's app builder.
// Opening a URL or a file prints "open <target>"; app folders are real folders under the temp folder.
namespace Microsoft.Maui.Devices
{
    public readonly record struct DeviceIdiom(string Name)
    {
        public static DeviceIdiom Phone { get; } = new(nameof(Phone));

        public static DeviceIdiom Tablet { get; } = new(nameof(Tablet));

        public static DeviceIdiom Desktop { get; } = new(nameof(Desktop));

        public override string ToString() => this.Name;
    }

    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new(nameof(Android));

        public static DevicePlatform WinUI { get; } = new(nameof(WinUI));

        public override string ToString() => this.Name;
    }

    public static class DeviceInfo
    {
        public static DeviceIdiom Idiom { get; private set; } = DeviceIdiom.Phone;

        public static DevicePlatform Platform { get; private set; } = DevicePlatform.Android;

        /// <summary>Called by the host that plays the platform: a phone runs Android, a desktop WinUI.</summary>
        public static void UseIdiom(DeviceIdiom idiom)
        {
            Idiom = idiom;
            // Idiom and platform come only from UseIdiom here, and a tablet is reported as
            // Android. MAUI's DeviceInfo reads both from the running device.
            Platform = idiom == DeviceIdiom.Desktop ? DevicePlatform.WinUI : DevicePlatform.Android;
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri)
        {
            Console.WriteLine($"open {new Uri(uri).AbsoluteUri}");
            return Task.FromResult(true);
        }
    }

    public class ReadOnlyFile
    {
        public ReadOnlyFile(string fullPath)
        {
            this.FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class OpenFileRequest
    {
        public string Title { get; set; }

        public ReadOnlyFile File { get; set; }
    }

    public static class Launcher
    {
        public static Task<bool> OpenAsync(OpenFileRequest request)
        {
            Console.WriteLine($"open {request.File.FullPath}");
            return Task.FromResult(true);
        }
    }
}

namespace Microsoft.Maui.Storage
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "QSF", "AppData")).FullName;

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "QSF", "Cache")).FullName;
    }
}

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiAppBuilder
    {
        private Func<IApplication> createApplication;

        public MauiAppBuilder UseMauiApp<TApp>()
            where TApp : class, IApplication, new()
        {
            this.createApplication = () => new TApp();
            return this;
        }

        public MauiApp Build() => new MauiApp(this.createApplication);
    }

    public sealed class MauiApp : IServiceProvider
    {
        private readonly Func<IApplication> createApplication;

        internal MauiApp(Func<IApplication> createApplication)
        {
            this.createApplication = createApplication;
        }

        public IServiceProvider Services => this;

        public static MauiAppBuilder CreateBuilder() => new();

        /// <summary>
        /// Only IApplication resolves here, and each call builds a new app. MAUI's UseMauiApp
        /// registers the app as a singleton in a full service container.
        /// </summary>
        public object GetService(Type serviceType) => serviceType == typeof(IApplication) ? this.createApplication() : null;
    }
}
