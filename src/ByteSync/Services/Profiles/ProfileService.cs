/*
 * Keeps saved session profiles in the application settings and shares new ones between clients.
 * Creating a profile snapshots the current session's members, data nodes, options and rules, saves
 * it, and sends it to each other member. A received profile is saved only when this client is
 * among its members, and is then announced in a message box. Every save or delete rewrites the
 * settings file and fires Changed.
 */
using System.Reactive;
using System.Reactive.Subjects;
using System.Text.Json;
using Avalonia.Threading;
using ByteSync.Business;
using ByteSync.Business.Profiles;
using ByteSync.Services.Actions;
using ByteSync.Services.Communications;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.Profiles;

/// <summary>
/// The profiles kept in the settings: a session saved as a profile goes to every member of it.
/// </summary>
public class ProfileService
{
    private const string ProfileMessage = "Profile";

    private readonly ApplicationSettingsService _settingsService;
    private readonly SessionService _sessionService;
    private readonly ActionService _actionService;
    private readonly ConnectionService _connectionService;
    private readonly Subject<Unit> _changed = new();

    public ProfileService(ApplicationSettingsService settingsService, SessionService sessionService, ActionService actionService,
        ConnectionService connectionService, LocalizationService localizationService, FlyoutContainerViewModel flyout)
    {
        _settingsService = settingsService;
        _sessionService = sessionService;
        _actionService = actionService;
        _connectionService = connectionService;
        // The profile is deserialized on the hub's thread; saving and showing the message are
        // posted to the UI thread.
        connectionService.HubConnection.On<string, string, string>("ClientMessage", (senderId, type, json) =>
        {
            var profile = type == ProfileMessage ? JsonSerializer.Deserialize<Profile>(json)! : null;
            // Profiles that don't list this client, and messages of other types, are ignored.
            if (profile?.Members.Any(m => m.ClientId == settingsService.Settings.ClientId) == true)
            {
                Dispatcher.UIThread.Post(() =>
                {
                    Save(profile);
                    _ = flyout.ShowMessageBoxAsync(new MessageBoxViewModel("SessionProfileManager_OnReceivedCloudSessionProfile_Title",
                        localizationService["SessionProfileManager_OnReceivedCloudSessionProfile_Message"], MessageBoxResult.OK));
                });
            }
        });
    }

    public List<Profile> Profiles => _settingsService.Settings.Profiles;

    public IObservable<Unit> Changed => _changed;

    /// <summary>
    /// Saves the session under the name, here and on every other member of it now: a later joiner doesn't get it.
    /// </summary>
    public Task CreateAsync(string name)
    {
        // The id is a new GUID in "N" form, 32 hex digits without dashes; each member keeps its
        // current data nodes.
        var profile = new Profile(Guid.NewGuid().ToString("N"), name, ProfileTypes.CloudSession, DateTime.Now,
            _sessionService.Members.Select(m => new ProfileMember(m.ClientId, m.MachineName, m.DataNodes)).ToList(),
            _sessionService.Options, _actionService.Actions.Rules);
        Save(profile);

        // Sends go to non-local members only and run in parallel; the task ends when every send
        // has ended.
        return Task.WhenAll(_sessionService.Members.Where(m => !m.IsLocal)
            .Select(m => _connectionService.SendToClientAsync(m.ClientId, ProfileMessage, profile)));
    }

    public void Delete(Profile profile)
    {
        // Update applies the removal and then writes the whole settings file.
        _settingsService.Update(settings => settings.Profiles.RemoveAll(p => p.ProfileId == profile.ProfileId));
        _changed.OnNext(Unit.Default);
    }

    private void Save(Profile profile)
    {
        _settingsService.Update(settings =>
        {
            // Removing by id before adding makes a received or re-saved profile replace its
            // earlier copy instead of duplicating it.
            settings.Profiles.RemoveAll(p => p.ProfileId == profile.ProfileId);
            settings.Profiles.Add(profile);
        });
        _changed.OnNext(Unit.Default);
    }
}
