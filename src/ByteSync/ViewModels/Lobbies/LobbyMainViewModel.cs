/*
 * Rebuilds the whole lobby view from the lobby service on each Changed signal: modes, the settings
 * editor, rule summaries and member rows. It then raises a single change for every property. The
 * commands open or join the lobby of the service's current profile, or leave it.
 */
using System.Reactive;
using ByteSync.Business.Profiles;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Actions;
using ByteSync.Services.Lobbies;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Sessions.Comparisons.Results;
using ByteSync.ViewModels.Sessions.Managing;

namespace ByteSync.ViewModels.Lobbies;

/// <summary>
/// The lobby of a profile: its members, where each stands, its settings and rules; or, in details mode,
/// the profile alone with the buttons that open or join its lobby.
/// </summary>
public class LobbyMainViewModel : ViewModelBase
{
    public LobbyMainViewModel(LobbyService lobbyService, SessionService sessionService, ActionService actionService,
        LocalizationService localizationService, string clientId)
    {
        lobbyService.Changed.Subscribe(_ =>
        {
            // With no profile, nothing is rebuilt and the previous values stay shown.
            if (lobbyService.Profile is not { } profile)
            {
                return;
            }

            ProfileName = profile.Name;
            IsSynchronizationMode = lobbyService.Mode == LobbyModes.Synchronization;
            IsInventoryMode = lobbyService.Mode == LobbyModes.Inventory;
            IsDetailsLobbyOnly = lobbyService.IsDetailsOnly;
            IsFirstLobbyMember = lobbyService.IsManager;
            // A new settings editor is made from the profile's options on every change.
            SessionSettingsEditViewModel = new SessionSettingsEditViewModel(sessionService, localizationService, profile.Options);
            // The summaries get an empty callback, so nothing reacts to their actions here.
            SynchronizationRules = profile.Rules
                .Select(rule => new SynchronizationRuleSummaryViewModel(rule, actionService, localizationService, () => { }))
                .ToList();
            // Letters go to every data node of every member in order. A first member with two
            // nodes gets A and B, and a second member's node gets C. Node ids must be distinct, or
            // ToDictionary throws.
            var letters = profile.Members.SelectMany(m => m.DataNodes)
                .Select((node, i) => (node.Id, Letter: ((char)('A' + i)).ToString()))
                .ToDictionary(x => x.Id, x => x.Letter);
            // A member's letter is that of its first node, so each member needs at least one node.
            // The IP comes from the live lobby member with the same client id, and is null when
            // none matches.
            Members = profile.Members.Select(member => new LobbyMemberViewModel(letters[member.DataNodes[0].Id],
                member.MachineName, lobbyService.Members.FirstOrDefault(m => m.ClientId == member.ClientId)?.IpAddress,
                IsDetailsLobbyOnly ? null : profile.ProfileId, member.ClientId == clientId,
                new LobbyMember(lobbyService.StatusOf(member)),
                member.DataNodes.SelectMany(node => node.DataSources.Select((source, i) => new LobbyDataSourceViewModel(
                    new ProfileDataSource($"{letters[node.Id]}{i + 1}", source.Path),
                    localizationService[source.Type == FileSystemTypes.File ? "General_File" : "General_Directory"]))).ToList()))
                .ToList();
            // An empty property name tells bindings that every property may have changed.
            this.RaisePropertyChanged(string.Empty);
        });
        // The mode is given when starting a lobby, and JoinLobbyCommand omits it. All three start
        // commands expect Profile to be set when they run.
        StartSynchronizationLobbyCommand = ReactiveCommand.CreateFromTask(() =>
            lobbyService.JoinAsync(lobbyService.Profile!, LobbyModes.Synchronization));
        StartInventoryLobbyCommand = ReactiveCommand.CreateFromTask(() => lobbyService.JoinAsync(lobbyService.Profile!, LobbyModes.Inventory));
        JoinLobbyCommand = ReactiveCommand.CreateFromTask(() => lobbyService.JoinAsync(lobbyService.Profile!));
        CancelCommand = ReactiveCommand.CreateFromTask(lobbyService.QuitAsync);
    }

    public string? ProfileName { get; private set; }

    public bool IsSynchronizationMode { get; private set; }

    public bool IsInventoryMode { get; private set; }

    public bool IsDetailsLobbyOnly { get; private set; }

    public bool IsFirstLobbyMember { get; private set; }

    public List<LobbyMemberViewModel> Members { get; private set; } = [];

    public SessionSettingsEditViewModel? SessionSettingsEditViewModel { get; private set; }

    public List<SynchronizationRuleSummaryViewModel> SynchronizationRules { get; private set; } = [];

    public ReactiveCommand<Unit, Unit> StartSynchronizationLobbyCommand { get; }

    public ReactiveCommand<Unit, Unit> StartInventoryLobbyCommand { get; }

    public ReactiveCommand<Unit, Unit> JoinLobbyCommand { get; }

    public ReactiveCommand<Unit, Unit> CancelCommand { get; }
}
