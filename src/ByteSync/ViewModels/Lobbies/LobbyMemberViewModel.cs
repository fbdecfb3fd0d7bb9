/*
 * Describes one member row of a lobby or of a profile's details, with its coded data sources. The
 * constructor derives five display flags from two facts: whether a lobby id was given, and whether
 * the member is local. For remote members in a lobby, it also uses whether they have joined.
 */
using ByteSync.Business.Profiles;

namespace ByteSync.ViewModels.Lobbies;

/// <summary>
/// A data source with its code, such as A1, and its path.
/// </summary>
public record ProfileDataSource(string Code, string Path);

/// <summary>
/// A data source of a profile's member, as the lobby lists it.
/// </summary>
public record LobbyDataSourceViewModel(ProfileDataSource DataSource, string ElementType)
{
    public string Path => DataSource.Path;
}

/// <summary>
/// Wraps the member's status in the lobby.
/// </summary>
public record LobbyMember(LobbyMemberStatuses Status);

/// <summary>
/// A member of the profile in the lobby, or in its details when LobbyId is null.
/// </summary>
public class LobbyMemberViewModel : ViewModelBase
{
    public LobbyMemberViewModel(string memberLetter, string machineDescription, string? ipAddress, string? lobbyId,
        bool isLocal, LobbyMember lobbyMember, List<LobbyDataSourceViewModel> dataSources)
    {
        MemberLetter = memberLetter;
        MachineDescription = machineDescription;
        IpAddress = ipAddress;
        LobbyId = lobbyId;
        LobbyMember = lobbyMember;
        DataSources = dataSources;
        // A lobby id marks the row as part of a live lobby.
        var isInLobby = lobbyId != null;
        // Any status other than WaitingForJoin counts as joined.
        var isJoined = lobbyMember.Status != LobbyMemberStatuses.WaitingForJoin;
        // The five cases do not overlap and cover every input, so exactly one flag is true. For
        // example, a remote member still waiting in a lobby sets only IsOtherMemberNonConnected.
        IsLobbyLocalMember = isInLobby && isLocal;
        IsOtherMemberConnected = isInLobby && !isLocal && isJoined;
        IsOtherMemberNonConnected = isInLobby && !isLocal && !isJoined;
        IsNonLobbyLocalMachine = !isInLobby && isLocal;
        IsNonLobbyOtherMachine = !isInLobby && !isLocal;
    }

    public string MemberLetter { get; }

    public string MachineDescription { get; }

    public string? IpAddress { get; }

    public string? LobbyId { get; }

    public LobbyMember LobbyMember { get; }

    public List<LobbyDataSourceViewModel> DataSources { get; }

    public bool IsLobbyLocalMember { get; }

    public bool IsOtherMemberConnected { get; }

    public bool IsOtherMemberNonConnected { get; }

    public bool IsNonLobbyLocalMachine { get; }

    public bool IsNonLobbyOtherMachine { get; }
}
