/*
 * Fetches the server's announcements on each connect and keeps the raw list. Refresh rebuilds the
 * visible list from it whenever the list arrives, the language changes or an announcement is
 * acknowledged. Acknowledged ids live in the application settings, so they stay hidden across
 * later fetches.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Common.Business.Announcements;
using ByteSync.Services.Communications;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.ViewModels.Announcements;

/// <summary>
/// An announcement reduced to its id and its message in one language.
/// </summary>
public record AnnouncementItem(string Id, string Message);

/// <summary>
/// The server's announcements in the current language, less those the user acknowledged.
/// </summary>
public class AnnouncementViewModel : ViewModelBase
{
    private readonly ApplicationSettingsService _settingsService;
    private readonly LocalizationService _localizationService;
    private List<Announcement> _announcements = [];

    public AnnouncementViewModel(ConnectionService connectionService, ApplicationSettingsService settingsService,
        LocalizationService localizationService)
    {
        _settingsService = settingsService;
        _localizationService = localizationService;

        // Every transition to Connected fetches again, so a reconnect replaces the stored list.
        connectionService.WhenAnyValue(c => c.Status)
            .Where(status => status == ConnectionStatuses.Connected)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(async _ =>
            {
                try
                {
                    // The raw list is kept untranslated, so Refresh can pick another language
                    // later without asking the server again.
                    _announcements = await connectionService.HubConnection.InvokeAsync<List<Announcement>>("GetAnnouncements");
                    Refresh();
                }
                catch (Exception)
                {
                    // The link dropped; the announcements are asked for again once it is back.
                }
            });
        // Every culture change calls Refresh to pick the matching translation.
        localizationService.WhenAnyValue(l => l.CurrentCulture).Subscribe(_ => Refresh());

        AcknowledgeAnnouncementCommand = ReactiveCommand.Create<string>(id =>
        {
            // The id goes into the settings through Update. Refresh then drops the announcement
            // from the list.
            settingsService.Update(settings => settings.AcknowledgedAnnouncementIds.Add(id));
            Refresh();
        });
    }

    public List<AnnouncementItem> Announcements { get; private set; } = [];

    public bool IsVisible => Announcements.Count > 0;

    public ReactiveCommand<string, Unit> AcknowledgeAnnouncementCommand { get; }

    /// <summary>
    /// Rebuilds the visible list: acknowledged ids are left out, and each message is taken in the
    /// current culture's code.
    /// </summary>
    private void Refresh()
    {
        var code = _localizationService.CurrentCulture.Code;
        Announcements = _announcements
            .Where(a => !_settingsService.Settings.AcknowledgedAnnouncementIds.Contains(a.Id))
            .Select(a => new AnnouncementItem(a.Id, a.Message.GetValueOrDefault(code) ?? a.Message.Values.First()))
            .ToList();
        this.RaisePropertyChanged(nameof(Announcements));
        // IsVisible is computed from Announcements, so it is raised together with it.
        this.RaisePropertyChanged(nameof(IsVisible));
    }
}
