/*
 * Checks the comparison stage. ComparedSession brings two connected clients to loaded comparison
 * results over real folders. One test drives the joiner's result view: item order, sizes,
 * fingerprint groups, paging and the tag filter. The other feeds hand-built inventories straight
 * to ComparisonBuilder and ComparisonItemViewModel to show how items are matched and grouped. The
 * server-backed test awaits TestServer.Shared before calling the helper.
 */
using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business.Inventories;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Comparisons;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

namespace ByteSync.Tests;

public class ComparisonTests
{
    /// <summary>
    /// Each member adds one folder to its own node: the creator to node 0, the joiner to node 1.
    /// The inventory starts only once the creator sees a source on every node, since start is
    /// refused while a node has no data. The method returns only after both members have loaded
    /// their results.
    /// </summary>
    public static async Task<(CompositionRoot Creator, CompositionRoot Joiner)> ComparedSession(string creatorData, string joinerData)
    {
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        await creator.MainWindowViewModel.SessionMain.DataNodes[0].SourcesViewModel.AddDataSourceAsync(creatorData, FileSystemTypes.Directory);
        await joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel.AddDataSourceAsync(joinerData, FileSystemTypes.Directory);
        await TestServer.WaitUntil(() => creator.SessionService.DataNodes.All(n => n.Node.DataSources.Count == 1));
        await creator.MainWindowViewModel.SessionMain.StartInventoryCommand.Execute();
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.ComparisonResult.AreResultsLoaded
                                         && joiner.MainWindowViewModel.SessionMain.ComparisonResult.AreResultsLoaded);

        return (creator, joiner);
    }

    [AvaloniaFact]
    public async Task Every_member_shows_the_same_items_a_page_at_a_time_narrowed_by_the_filter()
    {
        await TestServer.Shared();
        // Twenty-five identical files, docs/n10.txt to docs/n34.txt. With the docs folder,
        // diff.txt and onlyA.txt that makes 28 items, so at 20 items per page there are two pages
        // and the second holds 8.
        var shared = Enumerable.Range(10, 25).Select(i => ($"docs/n{i}.txt", "same")).ToArray();
        var (creator, joiner) = await ComparedSession(
            InventoryTests.MakeTree([.. shared, ("diff.txt", "1"), ("onlyA.txt", "a")]),
            InventoryTests.MakeTree([.. shared, ("diff.txt", "22")]));
        var result = joiner.MainWindowViewModel.SessionMain.ComparisonResult;

        // Both members list the same keys in the same order, so item order doesn't depend on which
        // side looks.
        Assert.Equal(creator.MainWindowViewModel.SessionMain.ComparisonResult.FilteredItems.Select(i => i.Key),
            result.FilteredItems.Select(i => i.Key));
        Assert.Equal("Relative path", result.PathHeader);
        Assert.True(result.IsColumn2Visible && !result.IsColumn3Visible);
        // diff.txt holds "1" on A and "22" on B, giving sizes of 1 and 2 bytes, and the different
        // contents put A and B in separate fingerprint groups.
        var diff = result.ComparisonItems.Single(i => i.PathIdentity.LinkingKeyValue == "/diff.txt");
        Assert.Equal((1L, 2L), (diff.ContentIdentitiesA.Single().Size, diff.ContentIdentitiesB.Single().Size));
        Assert.Equal(["A", "B"], diff.ContentRepartitionViewModel.FingerPrintGroups.Select(g => g.Letter));

        Assert.Equal(2, result.PageParameters.PageCount);
        // The command is subscribed, not awaited, yet the page change is visible right after; the
        // second page holds what is left after the first 20.
        result.PageParameters.NextPageCommand.Execute().Subscribe();
        Assert.Equal(result.FilteredItems.Count - 20, result.ComparisonItems.Count);

        // The validator refuses a blank tag, and once "ONLY" is in FilterTags it refuses that tag
        // again.
        Assert.False(result.TagFilterValidator(" "));
        result.FilterTags.Add("ONLY");
        Assert.False(result.TagFilterValidator("ONLY"));
        // Adding the tag narrows the list at once to onlyA.txt, the one item present only on A. It
        // also resets paging to a single page with page 1 current, though page 2 was being shown.
        Assert.Equal((1, 1), (result.PageParameters.PageCount, result.PageParameters.CurrentPage));
        Assert.Equal("/onlyA.txt", result.ComparisonItems.Single().PathIdentity.LinkingKeyValue);
        result.FilterTags.Clear();
        // Clearing the tags brings back all 28 items.
        Assert.Equal(28, result.FilteredItems.Count);
    }

    [Fact]
    public void Items_match_by_key_and_type_across_inventories_and_group_by_content_dates_and_presence()
    {
        // Equal write times come from this one fixed value; B's file is one day later, and C's
        // file differs in both size and hash.
        var date = new DateTime(2026, 1, 1);
        // Inventory A has /f in two parts with the same size, date and hash, while B has /f both
        // as a file and as a directory.
        var items = ComparisonBuilder.Build([
            new NodeInventory("1", "A", [new("/f", "A1", FileSystemTypes.File, 1, date, "AAAAAAAAAAAA"), new("/f", "A2", FileSystemTypes.File, 1, date, "AAAAAAAAAAAA"),
                new("/d", "A1", FileSystemTypes.Directory, 0, date)]),
            new NodeInventory("2", "B", [new("/f", "B1", FileSystemTypes.File, 1, date.AddDays(1), "AAAAAAAAAAAA"), new("/f", "B1", FileSystemTypes.Directory, 0, date)]),
            new NodeInventory("3", "C", [new("/f", "C1", FileSystemTypes.File, 2, date, "BBBBBBBBBBBB")])
        ]);

        // Items are matched on key and type together, so /f gives two items. They come ordered by
        // key, then directory before file.
        Assert.Equal([("/d", FileSystemTypes.Directory), ("/f", FileSystemTypes.Directory), ("/f", FileSystemTypes.File)],
            items.Select(i => (i.Key, i.Type)));
        var localization = new LocalizationService(new ApplicationSettingsService(Directory.CreateTempSubdirectory().FullName));
        var file = new ComparisonItemViewModel(items[2], ["A", "B", "C"], new HashSet<string> { "A" }, localization);
        // A's two parts have the same content and date, so they merge into one content identity
        // that lists both part codes.
        Assert.Equal("A1, A2", file.ContentIdentitiesA.Single().DateAndInventoryParts.Single().InventoryParts);
        Assert.True(file.ContentIdentitiesA[0].ShowInventoryParts);
        // Fingerprints group A with B (same hash) apart from C; write times group A with C, since
        // B's is a day later.
        Assert.Equal(["AB", "C"], file.ContentRepartitionViewModel.FingerPrintGroups.Select(g => g.Letter));
        Assert.Equal(["AC", "B"], file.ContentRepartitionViewModel.LastWriteTimeGroups.Select(g => g.Letter));

        var directory = new ComparisonItemViewModel(items[1], ["A", "B", "C"], new HashSet<string>(), localization);
        // The /f directory exists only in B, so A has no content identities and B is the only
        // presence group.
        Assert.Empty(directory.ContentIdentitiesA);
        Assert.Equal(["B"], directory.ContentRepartitionViewModel.PresenceGroups.Select(g => g.Letter));
    }
}
