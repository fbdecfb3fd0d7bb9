using Microsoft.AspNetCore.SignalR;

namespace CloudServer;

public class CloudHub : Hub
{
    private readonly ServerState _state;

    public CloudHub(ServerState state)
    {
        _state = state;
    }

    /// <summary>
    /// Signs in the email the client gives; a stand-in, it answers with no licence.
    /// </summary>
    public AccountDetails SignIn(string email, string clientId, string machineName, string publicKey)
    {
        _state.Clients[Context.ConnectionId] = new ConnectedClient
        {
            ClientId = clientId,
            MachineName = machineName,
            Email = email,
            PublicKey = publicKey,
            IpAddress = Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString()
        };

        return new AccountDetails(email, "", "", "", 0, _state.GetUsage(email));
    }

    public void SignOut()
    {
        _state.Clients.TryRemove(Context.ConnectionId, out _);
    }

    public List<Announcement> GetAnnouncements() => _state.Announcements;

    public List<SoftwareVersion> GetSoftwareVersions() => _state.SoftwareVersions;

    public async Task<CreateSessionResult> CreateSession()
    {
        var session = new Session
        {
            SessionId = RandomCode("ABCDEFGHJKLMNPQRSTUVWXYZ23456789", 9),
            Password = RandomCode("ABCDEFGHJKLMNPQRSTUVWXYZ", 5)
        };
        _state.Sessions[session.SessionId] = session;
        var member = await AddMember(session);

        return new CreateSessionResult(session.SessionId, session.Password, member);
    }

    /// <summary>
    /// The members of the session, with their public keys, for the joiner's trust check.
    /// </summary>
    public JoinSessionResult GetSessionMembers(string sessionId, string password)
    {
        var status = CheckSession(sessionId, password, out var session);

        return new JoinSessionResult(status, status == "Ok" ? session!.Members.Select(m => m.Member).ToList() : [], []);
    }

    /// <summary>
    /// Relays a message to one client.
    /// </summary>
    public async Task SendToClient(string clientId, string type, string json)
    {
        var target = _state.Clients.FirstOrDefault(c => c.Value.ClientId == clientId);
        if (target.Key != null)
        {
            await Clients.Client(target.Key).SendAsync("ClientMessage", _state.Clients[Context.ConnectionId].ClientId, type, json);
        }
    }

    /// <summary>
    /// Relays a piece of a file's content to one client, counting its bytes for the sender's account.
    /// </summary>
    public async Task SendFileChunk(string clientId, FileChunk chunk)
    {
        var email = _state.Clients[Context.ConnectionId].Email;
        _state.Usage.AddOrUpdate((email, DateTime.UtcNow.ToString("yyyy-MM")), chunk.Data.Length,
            (_, bytes) => bytes + chunk.Data.Length);
        var target = _state.Clients.FirstOrDefault(c => c.Value.ClientId == clientId);
        if (target.Key != null)
        {
            await Clients.Client(target.Key).SendAsync("FileChunk", chunk);
        }
    }

    public async Task<JoinSessionResult> JoinSession(string sessionId, string password)
    {
        var status = CheckSession(sessionId, password, out var session);
        if (status != "Ok")
        {
            return new JoinSessionResult(status, [], []);
        }

        var states = session!.LatestStates();
        var member = await AddMember(session);
        await Clients.OthersInGroup(sessionId).SendAsync("MemberJoined", member);

        return new JoinSessionResult("Ok", session.Members.Select(m => m.Member).ToList(), states);
    }

    /// <summary>
    /// The member leaves; when the creator leaves, the session ends for all.
    /// </summary>
    public async Task QuitSession(string sessionId)
    {
        if (!_state.Sessions.TryGetValue(sessionId, out var session))
        {
            return;
        }

        var index = session.Members.FindIndex(m => m.ConnectionId == Context.ConnectionId);
        if (index < 0)
        {
            return;
        }

        var member = session.Members[index].Member;
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, sessionId);
        if (index == 0)
        {
            _state.Sessions.TryRemove(sessionId, out _);
            await Clients.Group(sessionId).SendAsync("SessionEnded");
        }
        else
        {
            lock (session)
            {
                session.Members.RemoveAt(index);
                foreach (var key in session.States.Keys.Where(k => k.ClientId == member.ClientId).ToList())
                {
                    session.States.Remove(key);
                }
            }

            await Clients.Group(sessionId).SendAsync("MemberLeft", member.ClientId);
        }
    }

    /// <summary>
    /// Keeps the member's latest message of this type and relays it to the other members.
    /// </summary>
    public async Task SendState(string sessionId, string type, string json)
    {
        var clientId = _state.Clients[Context.ConnectionId].ClientId;
        if (_state.Sessions.TryGetValue(sessionId, out var session))
        {
            session.Keep(clientId, type, json);
            await Clients.OthersInGroup(sessionId).SendAsync("StateReceived", clientId, type, json);
        }
    }

    /// <summary>
    /// Enters the lobby of a profile, opened by its first member to come; gives the members already there
    /// and their latest messages.
    /// </summary>
    public async Task<JoinSessionResult> JoinLobby(string lobbyId)
    {
        var lobby = _state.Lobbies.GetOrAdd(lobbyId, id => new Session { SessionId = id, Password = "" });
        var states = lobby.LatestStates();
        var member = await AddMember(lobby);
        await Clients.OthersInGroup(lobbyId).SendAsync("LobbyMemberJoined", lobbyId, member);

        return new JoinSessionResult("Ok", lobby.Members.Select(m => m.Member).ToList(), states);
    }

    /// <summary>
    /// Leaves the lobby, which closes when its last member leaves.
    /// </summary>
    public async Task QuitLobby(string lobbyId)
    {
        if (!_state.Lobbies.TryGetValue(lobbyId, out var lobby))
        {
            return;
        }

        var clientId = _state.Clients[Context.ConnectionId].ClientId;
        lock (lobby)
        {
            lobby.Members.RemoveAll(m => m.ConnectionId == Context.ConnectionId);
            if (lobby.Members.Count == 0)
            {
                _state.Lobbies.TryRemove(lobbyId, out _);
            }
        }

        await Groups.RemoveFromGroupAsync(Context.ConnectionId, lobbyId);
        await Clients.Group(lobbyId).SendAsync("LobbyMemberLeft", lobbyId, clientId);
    }

    /// <summary>
    /// Keeps the member's latest message of this type in the lobby and relays it to the others there.
    /// </summary>
    public async Task SendLobbyState(string lobbyId, string type, string json)
    {
        var clientId = _state.Clients[Context.ConnectionId].ClientId;
        if (_state.Lobbies.TryGetValue(lobbyId, out var lobby))
        {
            lobby.Keep(clientId, type, json);
            await Clients.OthersInGroup(lobbyId).SendAsync("LobbyStateReceived", lobbyId, clientId, type, json);
        }
    }

    public override async Task OnDisconnectedAsync(Exception? exception)
    {
        foreach (var lobby in _state.Lobbies.Values.Where(s => s.Members.Any(m => m.ConnectionId == Context.ConnectionId)))
        {
            await QuitLobby(lobby.SessionId);
        }

        foreach (var session in _state.Sessions.Values.Where(s => s.Members.Any(m => m.ConnectionId == Context.ConnectionId)))
        {
            await QuitSession(session.SessionId);
        }

        SignOut();
        await base.OnDisconnectedAsync(exception);
    }

    private string CheckSession(string sessionId, string password, out Session? session)
    {
        if (!_state.Sessions.TryGetValue(sessionId, out session))
        {
            return "SessionNotFound";
        }

        return session.Password == password ? "Ok" : "WrongPassword";
    }

    private async Task<SessionMember> AddMember(Session session)
    {
        var client = _state.Clients[Context.ConnectionId];
        var member = new SessionMember(client.ClientId, client.MachineName, client.IpAddress, client.PublicKey);
        lock (session)
        {
            session.Members.Add((Context.ConnectionId, member));
        }

        await Groups.AddToGroupAsync(Context.ConnectionId, session.SessionId);

        return member;
    }

    private static string RandomCode(string alphabet, int length) =>
        new(Enumerable.Range(0, length).Select(_ => alphabet[Random.Shared.Next(alphabet.Length)]).ToArray());
}
