using ByteSync.Common.Business.Misc;

namespace ByteSync.Business.Sessions;

public record DataSource(string Path, FileSystemTypes Type);

public record DataNode(string Id, List<DataSource> DataSources);

public enum SessionMemberStatuses
{
    WaitingForStart,
    RunningIdentification,
    WaitingForAnalysis,
    RunningAnalysis,
    Finished,
    InventoryCancelled,
    InventoryError,
    SynchronizationRunning,
    SynchronizationFinished,
    SynchronizationError
}

/// <summary>
/// A computer of the session, as the server announced it, with what it shared: its data nodes and its state.
/// </summary>
public class SessionMember
{
    public required string ClientId { get; init; }

    public required string MachineName { get; init; }

    public string? IpAddress { get; init; }

    public bool IsLocal { get; init; }

    public List<DataNode> DataNodes { get; set; } = [];

    public SessionMemberStatuses Status { get; set; }
}

/// <summary>
/// A data node with its letter: A, B, ... by member in join order, then by node.
/// </summary>
public record LetteredDataNode(SessionMember Member, DataNode Node, string Letter);
