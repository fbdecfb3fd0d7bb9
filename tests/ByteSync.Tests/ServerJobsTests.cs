/*
 * Checks the client's background work against the test server. It covers the connection status as
 * the server goes down and up, and the account details answered at sign-in. It also covers
 * announcements with their language and acknowledgment, and the update list and package download.
 * All but the first test use the shared server.
 */
using ByteSync.Services.Localizations;
using ByteSync.Services.Updates;
using Avalonia.Headless.XUnit;

namespace ByteSync.Tests;

public class ServerJobsTests
{
    [AvaloniaFact]
    public async Task Connection_status_follows_the_link()
    {
        // Left running after the test, so that its client doesn't go on retrying while later tests run.
        var server = new TestServer();
        await server.StartAsync();
        var status = (await TestServer.ConnectClient()).MainWindowViewModel.ConnectionStatus;

        // Stopping the server takes the status off "Connected"; restarting it brings the status
        // back with no action from the test.
        await server.StopAsync();
        await TestServer.WaitUntil(() => status.Text != "Connected");

        await server.StartAsync();
        await TestServer.WaitUntil(() => status.Text == "Connected");
    }

    [AvaloniaFact]
    public async Task Account_shows_the_sign_in_answer_with_no_licence()
    {
        await TestServer.Shared();
        var root = await TestServer.ConnectClient();
        var account = root.MainWindowViewModel.AccountDetails;

        // The email is set once the sign-in answer arrives. With no licence the serial number is
        // empty and the allowed cloud volume is 0.
        await TestServer.WaitUntil(() => account.AccountEmail != null);
        Assert.Equal(root.SettingsService.Settings.Email, account.AccountEmail);
        Assert.Equal("", account.SerialNumber);
        Assert.Equal(0, account.AllowedCloudSynchronizationVolumeInBytes);
        // There is one usage item, for the current UTC month, formatted as the month name and year
        // followed by a colon.
        Assert.Equal($"{DateTime.UtcNow:MMMM yyyy}:", account.UsageStatistics.Items.Single().Month);
    }

    [AvaloniaFact]
    public async Task Announcements_show_in_the_current_language_until_acknowledged()
    {
        await TestServer.Shared();
        // A fixed data folder lets the restarted client below read the acknowledgment back.
        var folder = Directory.CreateTempSubdirectory("bytesync-tests").FullName;
        var root = await TestServer.ConnectClient(folder);
        var announcements = root.MainWindowViewModel.Announcement;

        await TestServer.WaitUntil(() => announcements.IsVisible);
        Assert.StartsWith("Welcome", announcements.Announcements.Single().Message);
        // Switching culture rewrites the shown message at once, with no wait.
        root.LocalizationService.CurrentCulture = LocalizationService.AvailableCultures[0];
        Assert.StartsWith("Bienvenue", announcements.Announcements.Single().Message);

        // Acknowledging by the announcement's id hides the panel right away.
        announcements.AcknowledgeAnnouncementCommand.Execute("welcome").Subscribe();
        Assert.False(announcements.IsVisible);

        var restarted = await TestServer.ConnectClient(folder);
        // A fixed wait is used because the check is that nothing shows up. The acknowledgment
        // stored in the folder keeps the announcement hidden after the restart.
        await Task.Delay(300);
        Assert.False(restarted.MainWindowViewModel.Announcement.IsVisible);
    }

    [AvaloniaFact]
    public async Task Updates_list_newer_versions_and_download_a_version_package()
    {
        var server = await TestServer.Shared();
        var root = await TestServer.ConnectClient();
        var updates = root.MainWindowViewModel.UpdateDetails;

        await TestServer.WaitUntil(() => updates.HasUpdates);
        // One newer version is listed, and its level text follows the culture.
        Assert.Equal("1.1.0", updates.SoftwareVersions.Single().Version);
        Assert.EndsWith("This update is recommended", updates.SoftwareVersions.Single().Level);
        root.LocalizationService.CurrentCulture = LocalizationService.AvailableCultures[0];
        Assert.EndsWith("Cette mise à jour est recommandée", updates.SoftwareVersions.Single().Level);

        var percents = new List<int>();
        // The package is placed in updates/<version> under the data folder.
        var folder = await new UpdateService(root.SettingsService).DownloadAsync(server.Url, "1.1.0",
            new Progress<int>(percents.Add));

        Assert.Equal(Path.Combine(root.SettingsService.DataFolder, "updates", "1.1.0"), folder);
        Assert.Equal("new version", File.ReadAllText(Path.Combine(folder, "ByteSync.dll")));
        // Progress<int> posts its reports through the context captured when it was created, so the
        // 100 report may arrive after the download has returned.
        await TestServer.WaitUntil(() => percents.Contains(100));
    }
}
