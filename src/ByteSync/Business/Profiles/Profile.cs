using ByteSync.Business.Actions;
using ByteSync.Business.Sessions;

namespace ByteSync.Business.Profiles;

public enum ProfileTypes
{
    CloudSession
}

public enum LobbyModes
{
    Synchronization,
    Inventory
}

/// <summary>
/// Where a profile's member stands in the lobby: not there yet, there with a public key this client
/// trusts, or there with one it doesn't.
/// </summary>
public enum LobbyMemberStatuses
{
    WaitingForJoin,
    CheckSuccess,
    TrustCheckError
}

public record ProfileMember(string ClientId, string MachineName, List<DataNode> DataNodes);

/// <summary>
/// A saved session, to run again: its members in session order (the first manages its lobby) with their
/// data nodes, its settings and its rules.
/// </summary>
public record Profile(string ProfileId, string Name, ProfileTypes Type, DateTime Creation, List<ProfileMember> Members,
    SessionOptions Options, List<SynchronizationRule> Rules);

/// <summary>
/// The session a lobby opened, for the member it names to join.
/// </summary>
public record LobbySession(string SessionId, string Password, string ClientId);
