using System.Text.Json;
using ByteSync.Business.Configurations;

namespace ByteSync.Services.Configurations;

public class ApplicationSettingsService
{
    private const string FileName = "settings.json";

    public ApplicationSettingsService(string dataFolder)
    {
        DataFolder = dataFolder;
        var path = Path.Combine(DataFolder, FileName);
        Settings = File.Exists(path)
            ? JsonSerializer.Deserialize<ApplicationSettings>(File.ReadAllText(path))!
            : new ApplicationSettings();

        // Saved at once, so that a client id or key pair made here stays this client's.
        Update(settings =>
        {
            if (settings.PublicKey == null)
            {
                settings.CreateKeyPair();
            }
        });
    }

    /// <summary>
    /// $BYTESYNC_HOME when set, so that two clients can run side by side on one machine; else the
    /// OS application-data folder.
    /// </summary>
    public static string DefaultDataFolder
    {
        get
        {
            var home = Environment.GetEnvironmentVariable("BYTESYNC_HOME");

            return string.IsNullOrWhiteSpace(home)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ByteSync")
                : home;
        }
    }

    public string DataFolder { get; }

    /// <summary>
    /// $BYTESYNC_SERVER when set, else the setting.
    /// </summary>
    public string ServerUrl => Environment.GetEnvironmentVariable("BYTESYNC_SERVER") is { Length: > 0 } url
        ? url
        : Settings.ServerUrl;

    public ApplicationSettings Settings { get; }

    public void Update(Action<ApplicationSettings> change)
    {
        change(Settings);
        Directory.CreateDirectory(DataFolder);
        File.WriteAllText(Path.Combine(DataFolder, FileName),
            JsonSerializer.Serialize(Settings, new JsonSerializerOptions { WriteIndented = true }));
    }
}
