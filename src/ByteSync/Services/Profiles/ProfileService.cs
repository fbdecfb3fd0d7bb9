using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json;
using ByteSync.Business;
using ByteSync.Business.Profiles;
using ByteSync.Services.Actions;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;

namespace ByteSync.Services.Profiles;

/// <summary>
/// The profiles kept in the settings: a session saved as a profile goes to every member of it.
/// </summary>
public class ProfileService
{
    private const string ProfileState = "Profile";

    private readonly ApplicationSettingsService _settingsService;
    private readonly SessionService _sessionService;
    private readonly ActionService _actionService;
    private readonly Subject<Unit> _changed = new();

    public ProfileService(ApplicationSettingsService settingsService, SessionService sessionService, ActionService actionService,
        LocalizationService localizationService, FlyoutContainerViewModel flyout)
    {
        _settingsService = settingsService;
        _sessionService = sessionService;
        _actionService = actionService;
        sessionService.StateReceived.Where(m => m.Type == ProfileState).Subscribe(message =>
        {
            var profile = JsonSerializer.Deserialize<Profile>(message.Json)!;
            if (profile.Members.Any(m => m.ClientId == settingsService.Settings.ClientId))
            {
                Save(profile);
                _ = flyout.ShowMessageBoxAsync(new MessageBoxViewModel("SessionProfileManager_OnReceivedCloudSessionProfile_Title",
                    localizationService["SessionProfileManager_OnReceivedCloudSessionProfile_Message"], MessageBoxResult.OK));
            }
        });
    }

    public List<Profile> Profiles => _settingsService.Settings.Profiles;

    public IObservable<Unit> Changed => _changed;

    /// <summary>
    /// Saves the session under the name, here and on every other member.
    /// </summary>
    public Task CreateAsync(string name)
    {
        var profile = new Profile(Guid.NewGuid().ToString("N"), name, ProfileTypes.CloudSession, DateTime.Now,
            _sessionService.Members.Select(m => new ProfileMember(m.ClientId, m.MachineName, m.DataNodes)).ToList(),
            _sessionService.Options, _actionService.Actions.Rules);
        Save(profile);

        return _sessionService.SendStateAsync(ProfileState, profile);
    }

    public void Delete(Profile profile)
    {
        _settingsService.Update(settings => settings.Profiles.RemoveAll(p => p.ProfileId == profile.ProfileId));
        _changed.OnNext(Unit.Default);
    }

    private void Save(Profile profile)
    {
        _settingsService.Update(settings =>
        {
            settings.Profiles.RemoveAll(p => p.ProfileId == profile.ProfileId);
            settings.Profiles.Add(profile);
        });
        _changed.OnNext(Unit.Default);
    }
}
