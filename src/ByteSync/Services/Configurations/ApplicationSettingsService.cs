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
            ? JsonSerializer.Deserialize<ApplicationSettings>(File.ReadAllText(path)) ?? new ApplicationSettings()
            : new ApplicationSettings();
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

    public ApplicationSettings Settings { get; }

    public void Update(Action<ApplicationSettings> change)
    {
        change(Settings);
        Directory.CreateDirectory(DataFolder);
        File.WriteAllText(Path.Combine(DataFolder, FileName),
            JsonSerializer.Serialize(Settings, new JsonSerializerOptions { WriteIndented = true }));
    }
}
