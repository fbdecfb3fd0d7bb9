using ByteSync.Business.Inventories;
using ByteSync.Common.Business.Misc;

namespace ByteSync.Services.Comparisons;

/// <summary>
/// An item of the comparison: what each inventory (by letter) holds under one key.
/// </summary>
public record ComparisonItem(string Key, FileSystemTypes Type, Dictionary<string, List<InventoryItem>> ItemsByLetter);

public static class ComparisonBuilder
{
    /// <summary>
    /// Matches the inventories' items by key (path relative to the source in tree mode, name in flat
    /// mode) and type, in key order.
    /// </summary>
    public static List<ComparisonItem> Build(IEnumerable<NodeInventory> inventories)
    {
        return inventories
            .SelectMany(inventory => inventory.Items.Select(item => (inventory.Letter, Item: item)))
            .GroupBy(x => (x.Item.Key, x.Item.Type))
            .OrderBy(g => g.Key.Key, StringComparer.Ordinal)
            .ThenBy(g => g.Key.Type)
            .Select(g => new ComparisonItem(g.Key.Key, g.Key.Type,
                g.GroupBy(x => x.Letter).ToDictionary(l => l.Key, l => l.Select(x => x.Item).ToList())))
            .ToList();
    }
}
