using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;

namespace ByteSync.Business.Synchronizations;

/// <summary>
/// An action of the synchronization, on the full paths of its source and destination parts. NeedsContent
/// tells that the source's content must be written to the destination; Size is the source's.
/// </summary>
public record SynchronizationAction(int Id, string Key, FileSystemTypes Type, ActionOperatorTypes Operator, string? Source,
    string Destination, string? SourcePath, string DestinationPath, long Size, DateTime LastWriteTimeUtc, bool NeedsContent);

public record SynchronizationStart(DateTime StartDateTime, List<SynchronizationAction> Actions);

/// <summary>
/// A member's synchronization as it goes, shared with the other members: the actions it handled on its
/// destinations and the bytes it really moved.
/// </summary>
public record SynchronizationProgress(DateTime? EndDateTime, long SynchronizedVolume, long UploadedVolume,
    long DownloadedVolume, long LocalCopyVolume, List<int> DoneActionIds, List<int> FailedActionIds);

/// <summary>
/// A piece of a source's content, sent through the server to the destination's owner; Error tells why
/// the source couldn't be read.
/// </summary>
public record FileChunk(int ActionId, byte[] Data, bool IsLast, string? Error);
