/*
 * Turns a group of inventory items that share one content into display values: file or directory,
 * size, a shortened hash, the error if any, and the parts holding it grouped by last write date.
 * The first item stands for the whole group. Callers must therefore pass a non-empty list whose
 * items agree on type, size, hash and error.
 */
using ByteSync.Business.Inventories;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

public record DateAndInventoryParts(DateTime LastWriteTimeUtc, string InventoryParts);

/// <summary>
/// One content that an inventory holds under an item's key: its size and hash, and the dates and
/// inventory parts where it stands; or the error that kept it from being read.
/// </summary>
public class ContentIdentityViewModel
{
    public ContentIdentityViewModel(string key, List<InventoryItem> items, bool showInventoryParts,
        LocalizationService localizationService)
    {
        var first = items[0];
        IsFile = first.Type == FileSystemTypes.File;
        Size = first.Size;
        ErrorDescription = first.Error;
        // Keeps the first eight characters of the hash, lower-cased, followed by an ellipsis; a
        // missing hash gives null.
        SignatureHash = first.Hash == null ? null : first.Hash[..8].ToLowerInvariant() + "…";
        // Items with the same date share one entry. Parts A1 and A3 written at one time and A2 at
        // another give two entries, "A1, A3" and "A2".
        DateAndInventoryParts = items.GroupBy(i => i.LastWriteTimeUtc)
            .Select(g => new DateAndInventoryParts(g.Key, string.Join(", ", g.Select(i => i.Part))))
            .ToList();
        // Lists every part in item order, whatever its date.
        PresenceParts = string.Join(", ", items.Select(i => i.Part));
        ShowInventoryParts = showInventoryParts;
        ErrorType = localizationService["ContentIdentity_AnErrorOccured"];
        AccessIssueLabel = localizationService["ContentIdentity_AccessIssueShortLabel"];
        LinkingKeyNameTooltip = key;
    }

    public bool IsFile { get; }

    public bool IsDirectory => !IsFile;

    public long Size { get; }

    public string? SignatureHash { get; }

    public string HashOrWarnIcon => HasAnalysisError ? "RegularErrorCircle" : "RegularHash";

    public List<DateAndInventoryParts> DateAndInventoryParts { get; }

    public bool ShowInventoryParts { get; }

    public string PresenceParts { get; }

    public bool HasAnalysisError => ErrorDescription != null;

    public string ErrorType { get; }

    public string? ErrorDescription { get; }

    /// <summary>
    /// Any analysis error counts as an access issue; the two flags below split it by element type.
    /// </summary>
    public bool HasAccessIssue => HasAnalysisError;

    public bool ShowFileAccessIssue => IsFile && HasAccessIssue;

    public bool ShowDirectoryAccessIssue => IsDirectory && HasAccessIssue;

    public string AccessIssueLabel { get; }

    public string LinkingKeyNameTooltip { get; }

    public int ShowToolTipDelay => 400;
}
