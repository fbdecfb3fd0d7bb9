using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json;
using Avalonia.Threading;
using ByteSync.Business.Actions;
using ByteSync.Business.Profiles;
using ByteSync.Services.Actions;
using ByteSync.Services.Communications;
using ByteSync.Services.Inventories;
using ByteSync.Services.Sessions;
using ByteSync.Services.Synchronizations;
using ByteSync.Services.TrustedNetworks;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.Lobbies;

/// <summary>
/// The lobby of a profile, on the server under the profile's id: it gathers the profile's members. When
/// every member is there with a trusted key, the first member opens the session; the others join it one
/// by one in the profile's order, so that their data nodes keep their letters; each member gives its
/// saved data sources, the first member the saved settings and rules, then it runs the inventory, and in
/// synchronization mode the synchronization.
/// </summary>
public class LobbyService : ReactiveObject
{
    private const string ModeState = "Mode";
    private const string SessionState = "Session";

    private readonly ConnectionService _connectionService;
    private readonly SessionService _sessionService;
    private readonly InventoryService _inventoryService;
    private readonly ActionService _actionService;
    private readonly SynchronizationService _synchronizationService;
    private readonly TrustService _trustService;
    private readonly Subject<Unit> _changed = new();
    private Profile? _profile;
    private bool _isStarting;

    public LobbyService(ConnectionService connectionService, SessionService sessionService, InventoryService inventoryService,
        ActionService actionService, SynchronizationService synchronizationService, TrustService trustService)
    {
        _connectionService = connectionService;
        _sessionService = sessionService;
        _inventoryService = inventoryService;
        _actionService = actionService;
        _synchronizationService = synchronizationService;
        _trustService = trustService;

        var hub = connectionService.HubConnection;
        hub.On<string, ServerSessionMember>("LobbyMemberJoined", (lobbyId, member) => OnLobbyMessage(lobbyId, () =>
        {
            Members.Add(member);
            _ = StartWhenAllJoinedAsync();
        }));
        hub.On<string, string>("LobbyMemberLeft", (lobbyId, clientId) => OnLobbyMessage(lobbyId,
            () => Members.RemoveAll(m => m.ClientId == clientId)));
        hub.On<string, string, string, string>("LobbyStateReceived", (lobbyId, _, type, json) => OnLobbyMessage(lobbyId,
            () => ApplyState(type, json)));
    }

    /// <summary>
    /// The profile whose lobby (or details) this client shows, or null.
    /// </summary>
    public Profile? Profile
    {
        get => _profile;
        private set => this.RaiseAndSetIfChanged(ref _profile, value);
    }

    /// <summary>
    /// Whether the profile is only shown, without being in its lobby.
    /// </summary>
    public bool IsDetailsOnly { get; private set; }

    public LobbyModes? Mode { get; private set; }

    /// <summary>
    /// The members in the lobby, as the server sees them.
    /// </summary>
    public List<ServerSessionMember> Members { get; } = [];

    /// <summary>
    /// Fires on the UI thread when the lobby, its mode or its members change.
    /// </summary>
    public IObservable<Unit> Changed => _changed;

    public bool IsManager => Profile?.Members[0].ClientId == _trustService.Settings.ClientId;

    public LobbyMemberStatuses StatusOf(ProfileMember member)
    {
        var lobbyMember = Members.FirstOrDefault(m => m.ClientId == member.ClientId);

        return lobbyMember == null ? LobbyMemberStatuses.WaitingForJoin
            : lobbyMember.ClientId == _trustService.Settings.ClientId || _trustService.IsTrusted(lobbyMember.ClientId, lobbyMember.PublicKey)
                ? LobbyMemberStatuses.CheckSuccess
                : LobbyMemberStatuses.TrustCheckError;
    }

    public void ShowDetails(Profile profile)
    {
        IsDetailsOnly = true;
        Mode = null;
        Members.Clear();
        Profile = profile;
        _changed.OnNext(Unit.Default);
    }

    /// <summary>
    /// Enters the profile's lobby; the first member gives its mode, the others take it from the lobby.
    /// </summary>
    public async Task JoinAsync(Profile profile, LobbyModes? mode = null)
    {
        var result = await _connectionService.HubConnection.InvokeAsync<JoinSessionResult>("JoinLobby", profile.ProfileId);
        IsDetailsOnly = false;
        _isStarting = false;
        Members.Clear();
        Members.AddRange(result.Members);
        Profile = profile;
        Mode = mode;
        foreach (var state in result.States)
        {
            ApplyState(state.Type, state.Json);
        }

        if (mode != null)
        {
            await SendAsync(ModeState, mode);
        }

        _changed.OnNext(Unit.Default);
        await StartWhenAllJoinedAsync();
    }

    /// <summary>
    /// Leaves the lobby, or closes the details.
    /// </summary>
    public async Task QuitAsync()
    {
        if (!IsDetailsOnly && Profile != null)
        {
            await _connectionService.HubConnection.InvokeAsync("QuitLobby", Profile.ProfileId);
        }

        Profile = null;
        _changed.OnNext(Unit.Default);
    }

    private void ApplyState(string type, string json)
    {
        if (type == ModeState)
        {
            Mode = JsonSerializer.Deserialize<LobbyModes>(json);
        }
        else if (JsonSerializer.Deserialize<LobbySession>(json) is { } session && session.ClientId == _trustService.Settings.ClientId)
        {
            _ = JoinSessionAsync(Profile!, session);
        }
    }

    private async Task StartWhenAllJoinedAsync()
    {
        var profile = Profile;
        if (profile == null || IsDetailsOnly || !IsManager || Mode is not { } mode || _isStarting
            || profile.Members.Any(m => StatusOf(m) != LobbyMemberStatuses.CheckSuccess))
        {
            return;
        }

        _isStarting = true;
        await _sessionService.CreateAsync(profile.ProfileId);
        foreach (var member in profile.Members.Skip(1))
        {
            await SendAsync(SessionState, new LobbySession(_sessionService.Session!.SessionId, _sessionService.Session.Password,
                member.ClientId));
            await WhenAsync(() => _sessionService.Members.Any(m => m.ClientId == member.ClientId));
        }

        await QuitAsync();
        await _sessionService.SetDataNodesAsync(profile.Members[0].DataNodes);
        await _sessionService.UpdateOptionsAsync(profile.Options);
        await _actionService.UpdateAsync(new SessionActions(profile.Rules, []));
        await WhenAsync(() => _sessionService.DataNodes.Count() == profile.Members.Sum(m => m.DataNodes.Count)
                              && _sessionService.DataNodes.All(n => n.Node.DataSources.Count > 0));
        await _inventoryService.StartAsync();
        if (mode == LobbyModes.Synchronization)
        {
            await WhenAsync(() => _inventoryService.AllInventories != null);
            await _synchronizationService.StartAsync(_synchronizationService.BuildActions());
        }
    }

    private async Task JoinSessionAsync(Profile profile, LobbySession session)
    {
        if (await _sessionService.JoinAsync(session.SessionId, session.Password, profile.ProfileId) == null)
        {
            await QuitAsync();
            await _sessionService.SetDataNodesAsync(profile.Members.Single(m => m.ClientId == session.ClientId).DataNodes);
        }
    }

    private Task SendAsync<T>(string type, T value) => _connectionService.HubConnection.InvokeAsync("SendLobbyState",
        Profile!.ProfileId, type, JsonSerializer.Serialize(value));

    private async Task WhenAsync(Func<bool> condition) => await _sessionService.Changed.Merge(_inventoryService.Changed)
        .StartWith(Unit.Default).Where(_ => condition()).FirstAsync();

    private void OnLobbyMessage(string lobbyId, Action action) => Dispatcher.UIThread.Post(() =>
    {
        if (Profile?.ProfileId == lobbyId && !IsDetailsOnly)
        {
            action();
            _changed.OnNext(Unit.Default);
        }
    });
}
