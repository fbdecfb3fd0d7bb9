using System.Diagnostics;
using System.IO.Compression;
using ByteSync.Services.Configurations;

namespace ByteSync.Services.Updates;

/// <summary>
/// Downloads a version's package from the server, unpacks it under the data folder's
/// updates/&lt;version&gt; and starts it.
/// </summary>
public class UpdateService
{
    private readonly ApplicationSettingsService _settingsService;

    public UpdateService(ApplicationSettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    public static Version CurrentVersion => typeof(UpdateService).Assembly.GetName().Version!;

    /// <summary>
    /// The app can start a new copy of itself only when it knows the program that runs it.
    /// </summary>
    public bool CanAutoUpdate => Environment.ProcessPath != null;

    public async Task<string> DownloadAsync(string serverUrl, string version, IProgress<int> downloadPercent)
    {
        using var client = new HttpClient();
        using var response = await client.GetAsync($"{serverUrl}/updates/{version}", HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();

        var length = response.Content.Headers.ContentLength ?? 0;
        using var package = new MemoryStream();
        await using (var download = await response.Content.ReadAsStreamAsync())
        {
            var buffer = new byte[81920];
            int read;
            while ((read = await download.ReadAsync(buffer)) > 0)
            {
                package.Write(buffer, 0, read);
                downloadPercent.Report(length == 0 ? 100 : (int)(100 * package.Length / length));
            }
        }

        var folder = Path.Combine(_settingsService.DataFolder, "updates", version);
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }

        package.Position = 0;
        await ZipFile.ExtractToDirectoryAsync(package, folder);

        return folder;
    }

    /// <summary>
    /// Starts the unpacked version the way this copy was started: through dotnet, or as its own program.
    /// </summary>
    public void Start(string folder)
    {
        var processPath = Environment.ProcessPath!;
        var startInfo = Path.GetFileNameWithoutExtension(processPath) == "dotnet"
            ? new ProcessStartInfo(processPath, Path.Combine(folder, "ByteSync.dll"))
            : new ProcessStartInfo(Path.Combine(folder, Path.GetFileName(processPath)));
        startInfo.WorkingDirectory = folder;
        Process.Start(startInfo);
    }
}
