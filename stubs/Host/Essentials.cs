// Host stand-in: the Essentials services the app calls, done as a phone platform would,
// without a phone. Preferences and secure storage live in JSON files of a data folder.
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace DorveMex.Host;

/// <summary>
/// Puts host versions of the MAUI Essentials services in place of the platform ones:
/// Essentials.Install calls each static class's SetDefault or SetCurrent by reflection, so the app
/// sees these objects once Install has run. Preferences, with one JsonStore file per shared name,
/// and secure storage hold values in memory and rewrite the whole JSON file on every change. The
/// other services return fixed values or only write to the console.
/// </summary>
class JsonStore
{
    readonly string path;
    readonly Dictionary<string, string> values;
    public JsonStore(string path)
    {
        this.path = path;
        values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new();
    }
    public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
    public string Get(string key) { lock (values) return values.TryGetValue(key, out var v) ? v : null; }
    public void Set(string key, string value) { lock (values) { values[key] = value; Save(); } }
    public void Remove(string key) { lock (values) { values.Remove(key); Save(); } }
    public void Clear() { lock (values) { values.Clear(); Save(); } }
    void Save() => File.WriteAllText(path, JsonSerializer.Serialize(values));
}

class HostPreferences : IPreferences
{
    readonly string folder;
    readonly Dictionary<string, JsonStore> stores = new();
    public HostPreferences(string folder) => this.folder = folder;
    JsonStore Store(string sharedName)
    {
        var name = string.IsNullOrEmpty(sharedName) ? "preferences" : "preferences." + sharedName;
        lock (stores)
            return stores.TryGetValue(name, out var s) ? s : stores[name] = new JsonStore(Path.Combine(folder, name + ".json"));
    }
    public bool ContainsKey(string key, string sharedName = null) => Store(sharedName).Contains(key);
    public void Remove(string key, string sharedName = null) => Store(sharedName).Remove(key);
    public void Clear(string sharedName = null) => Store(sharedName).Clear();
    public void Set<T>(string key, T value, string sharedName = null)
    {
        if (value is null) Store(sharedName).Remove(key);
        else Store(sharedName).Set(key, JsonSerializer.Serialize(value));
    }
    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        var json = Store(sharedName).Get(key);
        if (json is null) return defaultValue;
        try { return JsonSerializer.Deserialize<T>(json); } catch (JsonException) { return defaultValue; }
    }
}

class HostSecureStorage : ISecureStorage
{
    readonly JsonStore store;
    public HostSecureStorage(string folder) => store = new JsonStore(Path.Combine(folder, "securestorage.json"));
    public Task<string> GetAsync(string key) => Task.FromResult(store.Get(key));
    public Task SetAsync(string key, string value) { store.Set(key, value); return Task.CompletedTask; }
    public bool Remove(string key) { var had = store.Contains(key); store.Remove(key); return had; }
    public void RemoveAll() => store.Clear();
}

class HostDeviceDisplay : IDeviceDisplay
{
    // A phone screen: 1080 x 2340 pixels at density 2.75 (about 393 x 851 units).
    public DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1080, 2340, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
    /// <summary>
    /// KeepScreenOn is only stored here, and MainDisplayInfoChanged is never raised, whereas in
    /// MAUI setting KeepScreenOn keeps the device screen awake.
    /// </summary>
    public bool KeepScreenOn { get; set; }
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;
}

class HostDeviceInfo : IDeviceInfo
{
    public string Model => "Host";
    public string Manufacturer => "Host";
    public string Name => "Host";
    public string VersionString => "1.0";
    public Version Version => new(1, 0);
    /// <summary>
    /// The device is always reported as a virtual Android phone, whatever machine runs the app.
    /// </summary>
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

class HostFileSystem : IFileSystem
{
    readonly string packageFolder, dataFolder;
    public HostFileSystem(string packageFolder, string dataFolder) { this.packageFolder = packageFolder; this.dataFolder = dataFolder; }
    public string CacheDirectory => Directory.CreateDirectory(Path.Combine(dataFolder, "cache")).FullName;
    public string AppDataDirectory => dataFolder;
    string Find(string filename)
    {
        var direct = Path.Combine(packageFolder, filename);
        if (File.Exists(direct)) return direct;
        return Directory.EnumerateFiles(packageFolder, Path.GetFileName(filename), SearchOption.AllDirectories)
            .FirstOrDefault(f => !f.Contains($"{Path.DirectorySeparatorChar}bin{Path.DirectorySeparatorChar}") && !f.Contains($"{Path.DirectorySeparatorChar}obj{Path.DirectorySeparatorChar}"));
    }
    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Find(filename) is string path ? Task.FromResult<Stream>(File.OpenRead(path)) : throw new FileNotFoundException(filename);
    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(Find(filename) != null);
}

class HostLauncher : ILauncher
{
    /// <summary>
    /// MAUI's Launcher asks the platform whether an app can open the URI and then starts it, but
    /// this stub always answers true and only prints the request.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) { Console.WriteLine($"[launcher] open {uri}"); return Task.FromResult(true); }
    public Task<bool> OpenAsync(OpenFileRequest request) { Console.WriteLine($"[launcher] open file {request.File?.FullPath}"); return Task.FromResult(true); }
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

class HostShare : IShare
{
    public Task RequestAsync(ShareTextRequest request) { Console.WriteLine($"[share] {request.Title}: {request.Text}{(request.Uri is null ? "" : " " + request.Uri)}"); return Task.CompletedTask; }
    public Task RequestAsync(ShareFileRequest request) { Console.WriteLine($"[share] file {request.File?.FullPath}"); return Task.CompletedTask; }
    public Task RequestAsync(ShareMultipleFilesRequest request) { Console.WriteLine($"[share] {request.Files?.Count} files"); return Task.CompletedTask; }
}

class HostEmail : IEmail
{
    /// <summary>
    /// Email composition is always reported as supported, and ComposeAsync only prints the message,
    /// where MAUI opens the platform's mail composer.
    /// </summary>
    public bool IsComposeSupported => true;
    public Task ComposeAsync(EmailMessage message)
    {
        Console.WriteLine($"[email] to {string.Join(", ", message?.To ?? new())}: {message?.Subject} | {message?.Body}");
        return Task.CompletedTask;
    }
}

// A screen capture has no pixels here: an empty picture of the phone's size.
class HostScreenshot : IScreenshot, IScreenshotResult
{
    public bool IsCaptureSupported => true;
    public Task<IScreenshotResult> CaptureAsync() => Task.FromResult<IScreenshotResult>(this);
    public int Width => 1080;
    public int Height => 2340;
    public Task<Stream> OpenReadAsync(ScreenshotFormat format = ScreenshotFormat.Png, int quality = 100) => Task.FromResult<Stream>(new MemoryStream());
    public Task CopyToAsync(Stream destination, ScreenshotFormat format = ScreenshotFormat.Png, int quality = 100) => Task.CompletedTask;
}

class HostConnectivity : IConnectivity
{
    // The phone is taken as online; nothing here reaches the network by itself.
    public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
    public NetworkAccess NetworkAccess => NetworkAccess.Internet;
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
}

// Named font sizes ("Large"...) in points, as a phone gives them (obsolete in MAUI, still looked up).
#pragma warning disable CS0612
class HostFontNamedSizeService : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
        NamedSize.Body => 16, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16, NamedSize.Caption => 12,
        _ => 14
    };
}
#pragma warning restore CS0612

static class Essentials
{
    public static void Install(string packageFolder, string dataFolder)
    {
        Directory.CreateDirectory(dataFolder);
        SetDefault(typeof(Preferences), new HostPreferences(dataFolder));
        SetDefault(typeof(SecureStorage), new HostSecureStorage(dataFolder));
        SetDefault(typeof(Launcher), new HostLauncher());
        SetDefault(typeof(Share), new HostShare());
        SetDefault(typeof(Email), new HostEmail());
        SetCurrent(typeof(Connectivity), new HostConnectivity());
        SetDefault(typeof(Screenshot), new HostScreenshot());
        SetCurrent(typeof(DeviceDisplay), new HostDeviceDisplay());
        SetCurrent(typeof(DeviceInfo), new HostDeviceInfo());
        SetCurrent(typeof(FileSystem), new HostFileSystem(packageFolder, dataFolder));
#pragma warning disable CS0612
        DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(new HostFontNamedSizeService());
#pragma warning restore CS0612
    }

    static void SetDefault(Type type, object implementation) => Call(type, "SetDefault", implementation);
    static void SetCurrent(Type type, object implementation) => Call(type, "SetCurrent", implementation);
    static void Call(Type type, string name, object implementation) =>
        (type.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public) ?? type.GetMethod(name == "SetDefault" ? "SetCurrent" : "SetDefault", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)).Invoke(null, new[] { implementation });
}
