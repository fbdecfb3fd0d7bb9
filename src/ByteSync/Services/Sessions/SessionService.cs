/*
 * Keeps this client's view of a cloud session in step with the server over the SignalR hub
 * connection. Hub callbacks for joins, departures, the session ending and relayed states are
 * posted to the UI thread, so Members, Options and Session change there, and Changed fires after
 * each change. CreateAsync and JoinAsync fill Members from the server's reply before they set
 * Session, then publish a first data node for this client. Each local change to data nodes, status
 * or options goes out through SendStateAsync under a state type. Incoming states of the three
 * types this class knows update a member or the options, and any other type is passed on through
 * StateReceived.
 */
using System.Reactive;
using System.Reactive.Subjects;
using System.Text.Json;
using Avalonia.Threading;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Communications;
using ByteSync.Services.Configurations;
using ByteSync.Services.TrustedNetworks;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.Sessions;

public record ServerSessionMember(string ClientId, string MachineName, string? IpAddress, string PublicKey);

public record MemberState(string ClientId, string Type, string Json);

public record CreateSessionResult(string SessionId, string Password, ServerSessionMember Member);

/// <summary>
/// Status "Ok" means success; any other status becomes part of the text key that JoinAsync returns.
/// </summary>
public record JoinSessionResult(string Status, List<ServerSessionMember> Members, List<MemberState> States);

/// <summary>
/// The cloud session this client is in: its members, their data nodes and states, and its settings.
/// Each member shares what it owns through the server, which relays it to the others.
/// </summary>
public class SessionService : ReactiveObject
{
    /// <summary>
    /// State types travel with every state, so they must be the same strings on every member;
    /// ApplyState hands any other type to StateReceived.
    /// </summary>
    private const string DataNodesState = "DataNodes";
    private const string StatusState = "Status";
    private const string OptionsState = "Options";

    private readonly ConnectionService _connectionService;
    private readonly ApplicationSettingsService _settingsService;
    private readonly TrustService _trustService;
    private readonly Subject<Unit> _changed = new();
    private readonly Subject<(SessionMember Member, string Type, string Json)> _stateReceived = new();
    /// <summary>
    /// Backing field for Session, so that RaiseAndSetIfChanged notifies observers only when the
    /// value really changes, as when it becomes null.
    /// </summary>
    private CloudSession? _session;

    public SessionService(ConnectionService connectionService, ApplicationSettingsService settingsService,
        TrustService trustService)
    {
        _trustService = trustService;
        _connectionService = connectionService;
        _settingsService = settingsService;

        // Hub handlers are called off the UI thread, so each one posts its work to the UI thread,
        // where the plain Members list and Changed's subscribers are used.
        var hub = connectionService.HubConnection;
        hub.On<ServerSessionMember>("MemberJoined", member => OnUiThread(() => AddMember(member)));
        hub.On<string>("MemberLeft", clientId => OnUiThread(() =>
        {
            // Removes every entry with that id; an unknown id changes nothing, but Changed still
            // fires.
            Members.RemoveAll(m => m.ClientId == clientId);
            _changed.OnNext(Unit.Default);
        }));
        hub.On("SessionEnded", () => OnUiThread(Clear));
        hub.On<string, string, string>("StateReceived",
            (clientId, type, json) => OnUiThread(() => ApplyState(new MemberState(clientId, type, json))));
    }

    public CloudSession? Session
    {
        get => _session;
        private set => this.RaiseAndSetIfChanged(ref _session, value);
    }

    public List<SessionMember> Members { get; } = [];

    /// <summary>
    /// Single throws unless exactly one member has IsLocal set, so callers need a session whose
    /// member list included this client.
    /// </summary>
    public SessionMember LocalMember => Members.Single(m => m.IsLocal);

    public SessionOptions Options { get; private set; } = new();

    /// <summary>
    /// Fires on the UI thread when members, data nodes, states or settings change.
    /// </summary>
    public IObservable<Unit> Changed => _changed;

    /// <summary>
    /// The other members' messages of types this service doesn't handle itself.
    /// </summary>
    public IObservable<(SessionMember Member, string Type, string Json)> StateReceived => _stateReceived;

    /// <summary>
    /// Letters follow member order, then each member's node order, from 'A': a first member with
    /// two nodes and a second with one gives A, B, C. A node's letter therefore shifts when an
    /// earlier member leaves or adds a node.
    /// </summary>
    public IEnumerable<LetteredDataNode> DataNodes => Members
        .SelectMany(m => m.DataNodes.Select(n => (Member: m, Node: n)))
        .Select((x, i) => new LetteredDataNode(x.Member, x.Node, ((char)('A' + i)).ToString()));

    public async Task CreateAsync(string? profileId = null)
    {
        // Members must hold the creator before AddDataNodeAsync reads LocalMember, and Session
        // must be set before any state is sent, since SendStateAsync reads Session!.SessionId.
        var result = await _connectionService.HubConnection.InvokeAsync<CreateSessionResult>("CreateSession");
        Members.Clear();
        AddMember(result.Member);
        Options = new SessionOptions();
        Session = new CloudSession(result.SessionId, result.Password, true, profileId);
        await AddDataNodeAsync();
        await SendStateAsync(OptionsState, Options);
    }

    /// <summary>
    /// Joins the session; gives the key of the text that says why it failed, or null.
    /// </summary>
    public async Task<string?> JoinAsync(string sessionId, string password, string? profileId = null)
    {
        // These checks run before any server call and return text keys rather than throwing.
        if (string.IsNullOrWhiteSpace(sessionId))
        {
            return "JoinCloudSession_LoginMissing";
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            return "JoinCloudSession_PasswordMissing";
        }

        // The first call only reads the members, so the trust check happens before joining; if its
        // status isn't "Ok", the check is skipped and JoinSession's own status gives the key, e.g.
        // a status "X" returns "JoinCloudSession_X".
        var check = await _connectionService.HubConnection.InvokeAsync<JoinSessionResult>("GetSessionMembers",
            sessionId.Trim(), password.Trim());
        if (check.Status == "Ok" && !await _trustService.CheckMembersAsync(check.Members))
        {
            return "JoinCloudSession_TrustCheckFailed";
        }

        var result = await _connectionService.HubConnection.InvokeAsync<JoinSessionResult>("JoinSession",
            sessionId.Trim(), password.Trim());
        if (result.Status != "Ok")
        {
            return $"JoinCloudSession_{result.Status}";
        }

        // All members are added before any state is applied, because ApplyState drops states whose
        // client id isn't in Members yet.
        Members.Clear();
        foreach (var member in result.Members)
        {
            AddMember(member);
        }

        foreach (var state in result.States)
        {
            ApplyState(state);
        }

        // Session is set last, with the same trimmed values the server was sent.
        Session = new CloudSession(sessionId.Trim(), password.Trim(), false, profileId);
        await AddDataNodeAsync();

        return null;
    }

    public async Task QuitAsync()
    {
        // Local state is cleared only after the server call returns; if it throws, Session and
        // Members stay as they were.
        await _connectionService.HubConnection.InvokeAsync("QuitSession", Session!.SessionId);
        Clear();
    }

    public Task AddDataNodeAsync()
    {
        // A new list replaces the old one; the node id is a GUID in "N" form, 32 hex digits with
        // no hyphens, and the node starts with no data sources.
        LocalMember.DataNodes = [.. LocalMember.DataNodes, new DataNode(Guid.NewGuid().ToString("N"), [])];

        return SendDataNodesAsync();
    }

    public Task SetDataNodesAsync(List<DataNode> dataNodes)
    {
        LocalMember.DataNodes = dataNodes;

        return SendDataNodesAsync();
    }

    public Task AddDataSourceAsync(string nodeId, string path, FileSystemTypes type)
    {
        return UpdateDataSourcesAsync(nodeId, sources => [.. sources, new DataSource(path, type)]);
    }

    public Task RemoveDataSourceAsync(string nodeId, DataSource dataSource)
    {
        return UpdateDataSourcesAsync(nodeId, sources => sources.Where(s => s != dataSource).ToList());
    }

    public Task UpdateOptionsAsync(SessionOptions options)
    {
        Options = options;

        return SendStateAsync(OptionsState, options);
    }

    public Task SetStatusAsync(SessionMemberStatuses status)
    {
        LocalMember.Status = status;

        return SendStateAsync(StatusState, status);
    }

    /// <summary>
    /// Keeps this member's latest message of the type on the server, which relays it to the others.
    /// </summary>
    public async Task SendStateAsync<T>(string type, T value)
    {
        // Changed fires before the server call, so views update even if sending then fails; the
        // value is serialized with System.Text.Json.
        _changed.OnNext(Unit.Default);
        await _connectionService.HubConnection.InvokeAsync("SendState", Session!.SessionId, type,
            JsonSerializer.Serialize(value));
    }

    private Task UpdateDataSourcesAsync(string nodeId, Func<List<DataSource>, List<DataSource>> update)
    {
        // Nodes are records, so the matching node is copied with new sources and the others kept;
        // an unknown node id leaves the list as it was, which is still sent.
        LocalMember.DataNodes = LocalMember.DataNodes
            .Select(n => n.Id == nodeId ? n with { DataSources = update(n.DataSources) } : n)
            .ToList();

        return SendDataNodesAsync();
    }

    private Task SendDataNodesAsync() => SendStateAsync(DataNodesState, LocalMember.DataNodes);

    private void AddMember(ServerSessionMember member)
    {
        // A member is local when its client id equals the one stored in this client's settings.
        Members.Add(new SessionMember
        {
            ClientId = member.ClientId,
            MachineName = member.MachineName,
            IpAddress = member.IpAddress,
            IsLocal = member.ClientId == _settingsService.Settings.ClientId
        });
        _changed.OnNext(Unit.Default);
    }

    private void ApplyState(MemberState state)
    {
        // States from clients not in Members are dropped without raising Changed.
        var member = Members.FirstOrDefault(m => m.ClientId == state.ClientId);
        if (member == null)
        {
            return;
        }

        switch (state.Type)
        {
            case DataNodesState:
                // Replaces the member's whole list with the received one.
                member.DataNodes = JsonSerializer.Deserialize<List<DataNode>>(state.Json)!;
                break;
            case StatusState:
                member.Status = JsonSerializer.Deserialize<SessionMemberStatuses>(state.Json);
                break;
            case OptionsState:
                // Options belong to the session, not a member: the latest options from any member
                // overwrite the current ones.
                Options = JsonSerializer.Deserialize<SessionOptions>(state.Json)!;
                break;
            default:
                // Other types are forwarded with the sending member, as the synchronization states
                // are.
                _stateReceived.OnNext((member, state.Type, state.Json));
                break;
        }

        _changed.OnNext(Unit.Default);
    }

    private void Clear()
    {
        Session = null;
        Members.Clear();
        _changed.OnNext(Unit.Default);
    }

    /// <summary>
    /// Post only queues the action and returns at once.
    /// </summary>
    private static void OnUiThread(Action action) => Dispatcher.UIThread.Post(action);
}
