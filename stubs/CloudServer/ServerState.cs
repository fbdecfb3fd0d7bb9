using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text.Json;

namespace CloudServer;

public record Announcement(string Id, Dictionary<string, string> Message);

public record SoftwareVersion(string Version, string Level, string ReleaseNotesUrl, string ReleaseNotes);

public record MonthlyUsage(string Month, long Bytes);

public record AccountDetails(string Email, string SerialNumber, string ProductName, string Subscription,
    long AllowedCloudSynchronizationVolumeInBytes, List<MonthlyUsage> UsageStatistics);

public record SessionMember(string ClientId, string MachineName, string? IpAddress, string PublicKey);

public record MemberState(string ClientId, string Type, string Json);

public record CreateSessionResult(string SessionId, string Password, SessionMember Member);

public record FileChunk(int ActionId, byte[] Data, bool IsLast, string? Error);

public record JoinSessionResult(string Status, List<SessionMember> Members, List<MemberState> States);

/// <summary>
/// A session: its members in join order, each member's latest message of each type, so that a member
/// who joins later gets them.
/// </summary>
public class Session
{
    public required string SessionId { get; init; }

    public required string Password { get; init; }

    public List<(string ConnectionId, SessionMember Member)> Members { get; } = [];

    public Dictionary<(string ClientId, string Type), string> States { get; } = new();

    public void Keep(string clientId, string type, string json)
    {
        lock (this)
        {
            States[(clientId, type)] = json;
        }
    }

    public List<MemberState> LatestStates()
    {
        lock (this)
        {
            return States.Select(s => new MemberState(s.Key.ClientId, s.Key.Type, s.Value)).ToList();
        }
    }
}

public class ConnectedClient
{
    public required string ClientId { get; init; }

    public required string MachineName { get; init; }

    public required string Email { get; init; }

    public string? IpAddress { get; init; }

    public required string PublicKey { get; init; }
}

/// <summary>
/// What the server keeps in memory: who is connected, sessions, lobbies, and the bytes relayed per account
/// and month.
/// </summary>
public class ServerState
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    public ConcurrentDictionary<string, ConnectedClient> Clients { get; } = new();

    public ConcurrentDictionary<(string Email, string Month), long> Usage { get; } = new();

    public ConcurrentDictionary<string, Session> Sessions { get; } = new();

    /// <summary>
    /// The lobbies by profile id; a lobby keeps its members and messages as a session does.
    /// </summary>
    public ConcurrentDictionary<string, Session> Lobbies { get; } = new();

    public List<Announcement> Announcements { get; } = Load<Announcement>("announcements.json");

    public List<SoftwareVersion> SoftwareVersions { get; } = Load<SoftwareVersion>("versions.json");

    public List<MonthlyUsage> GetUsage(string email)
    {
        var currentMonth = DateTime.UtcNow.ToString("yyyy-MM");
        Usage.TryAdd((email, currentMonth), 0);

        return Usage.Where(u => u.Key.Email == email)
            .Select(u => new MonthlyUsage(u.Key.Month, u.Value))
            .OrderBy(u => u.Month)
            .ToList();
    }

    /// <summary>
    /// A version's package: the folder the settings name (by default the app's own build output), zipped.
    /// </summary>
    public byte[] MakeUpdatePackage(string? folder)
    {
        folder ??= Path.Combine(AppContext.BaseDirectory, "../../../../../src/bin/Debug/net10.0");
        using var stream = new MemoryStream();
        ZipFile.CreateFromDirectory(folder, stream);

        return stream.ToArray();
    }

    private static List<T> Load<T>(string fileName)
    {
        return JsonSerializer.Deserialize<List<T>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, fileName)),
            JsonOptions)!;
    }
}
