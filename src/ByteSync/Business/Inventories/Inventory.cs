using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;

namespace ByteSync.Business.Inventories;

/// <summary>
/// A file or directory found in a data source (its inventory part, such as A1). Key is what matches it
/// across inventories: its path relative to the source in tree mode, its name in flat mode. Hash is
/// missing where the analysis made none; Error tells why the item couldn't be read. RelativePath is the
/// item's path under the source, whatever the mode.
/// </summary>
public record InventoryItem(string Key, string Part, FileSystemTypes Type, long Size, DateTime LastWriteTimeUtc,
    string? Hash = null, string? Error = null, string? RelativePath = null);

public record NodeInventory(string NodeId, string Letter, List<InventoryItem> Items);

/// <summary>
/// A member's inventory as it goes, shared with the other members.
/// </summary>
public record InventoryProgress(SessionMemberStatuses Status, DateTime StartDateTime, DateTime? EndDateTime = null,
    int IdentifiedFiles = 0, int IdentifiedDirectories = 0, long IdentifiedVolume = 0, int IdentificationErrors = 0,
    int AnalyzedFiles = 0, long ProcessedVolume = 0, int AnalyzeErrors = 0);
