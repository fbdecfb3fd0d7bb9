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
    public AccountDetails SignIn(string email, string clientId, string machineName)
    {
        _state.Clients[Context.ConnectionId] = new ConnectedClient
        {
            ClientId = clientId,
            MachineName = machineName,
            Email = email,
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

    public override Task OnDisconnectedAsync(Exception? exception)
    {
        SignOut();

        return base.OnDisconnectedAsync(exception);
    }
}
