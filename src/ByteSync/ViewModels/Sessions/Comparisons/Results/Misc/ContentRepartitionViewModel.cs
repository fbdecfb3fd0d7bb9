/*
 * Works out, for one comparison item, which inventory letters agree on content, on last write
 * dates and on presence, shown as coloured groups. Each of the three lists comes from Groups,
 * given its own Print of a letter's items. Letters keep the given order, and only letters that
 * hold the item take part.
 */
using Avalonia.Media;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Prints;
using ByteSync.Services.Comparisons;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

/// <summary>
/// Which inventories hold the same content, the same dates, or the item at all.
/// </summary>
public class ContentRepartitionViewModel
{
    private static readonly IBrush[] GroupBrushes =
        new[] { "#2E7D32", "#C62828", "#1565C0", "#EF6C00", "#6A1B9A" }.Select(c => (IBrush)SolidColorBrush.Parse(c)).ToArray();

    public ContentRepartitionViewModel(ComparisonItem item, IReadOnlyList<string> letters)
    {
        ShowFileDifferences = item.Type == FileSystemTypes.File;
        ShowDirectoryDifferences = !ShowFileDifferences;
        var items = item.ItemsByLetter;
        // A letter's print is its distinct size/hash pairs, sorted and joined, with the error
        // standing in when there is no hash. Sorting means the order of items within an inventory
        // does not change the print.
        FingerPrintGroups = Groups(letters.Where(items.ContainsKey), l => new Print(string.Join("|",
            items[l].Select(i => $"{i.Size}/{i.Hash ?? i.Error}").Distinct().Order())));
        // Built the same way from last write times, compared by ticks.
        LastWriteTimeGroups = Groups(letters.Where(items.ContainsKey), l => new Print(string.Join("|",
            items[l].Select(i => i.LastWriteTimeUtc.Ticks).Distinct().Order())));
        // Only letters present in the item reach this print, so each reads True and all of them
        // fall into one group.
        PresenceGroups = Groups(letters.Where(items.ContainsKey), l => new Print(items.ContainsKey(l).ToString()));
    }

    public List<StatusItemViewModel> FingerPrintGroups { get; }

    public List<StatusItemViewModel> LastWriteTimeGroups { get; }

    public List<StatusItemViewModel> PresenceGroups { get; }

    public IBrush HashBackBrush => Brushes.LightGray;

    public IBrush TimeBackBrush => Brushes.Gainsboro;

    public IBrush FolderBackBrush => Brushes.LightGray;

    public IBrush MainForeColorBrush => Brushes.Black;

    public bool ShowFileDifferences { get; }

    public bool ShowDirectoryDifferences { get; }

    /// <summary>
    /// The letters whose prints hold the same data, one group a colour.
    /// </summary>
    public static List<StatusItemViewModel> Groups(IEnumerable<string> letters, Func<string, Print> print)
    {
        // Groups keep the order in which their first letter appeared, and that order fixes their
        // colour.
        var groups = new List<(Print Print, string Letters)>();
        foreach (var letter in letters)
        {
            // Linear search comparing prints with IsSameData; the print function runs again for
            // each letter.
            var index = groups.FindIndex(g => g.Print.IsSameData(print(letter)));
            if (index < 0)
            {
                groups.Add((print(letter), letter));
            }
            else
            {
                groups[index] = (groups[index].Print, groups[index].Letters + letter);
            }
        }

        // Colours follow group position and cycle after five. Letters A, B, C with prints p, q, p
        // give "AC" on the first colour and "B" on the second; a sixth group would reuse the first
        // colour.
        return groups.Select((g, i) => new StatusItemViewModel(g.Letters, GroupBrushes[i % GroupBrushes.Length], Brushes.White))
            .ToList();
    }
}
