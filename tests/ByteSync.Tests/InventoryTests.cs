/*
 * Covers the inventory. A two-client test checks when start is refused and what both members
 * report after a run. Another aborts a long run and checks that every member ends cancelled. A
 * unit test drives InventoryBuilder directly to show how session options choose the items, their
 * keys and their hashes. MakeTree builds the temporary folders these tests, and the comparison and
 * profile tests, read.
 */
using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business;
using ByteSync.Business.Inventories;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Inventories;

namespace ByteSync.Tests;

public class InventoryTests
{
    /// <summary>
    /// Creates a new temporary folder and writes each file with its text, making parent folders for
    /// nested paths such as "d/b.txt". With no files it returns an empty folder.
    /// </summary>
    public static string MakeTree(params (string Path, string Content)[] files)
    {
        var root = Directory.CreateTempSubdirectory("bytesync-data").FullName;
        foreach (var (path, content) in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, path))!);
            File.WriteAllText(Path.Combine(root, path), content);
        }

        return root;
    }

    [AvaloniaFact]
    public async Task Start_is_refused_until_every_node_has_data_then_runs_on_every_member_and_shares_results()
    {
        await TestServer.Shared();
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        var session = creator.MainWindowViewModel.SessionMain;

        // With no data source on any node the start is refused, and the reason is shown in
        // StartInventoryError.
        await session.StartInventoryCommand.Execute();
        Assert.StartsWith("The session could not start. At least one", session.StartInventoryError);
        // Four more nodes on the creator make six together with the joiner's, one over the limit
        // of five.
        for (var i = 0; i < 4; i++)
        {
            await creator.SessionService.AddDataNodeAsync();
        }

        await TestServer.WaitUntil(() => joiner.SessionService.DataNodes.Count() == 6);
        await session.StartInventoryCommand.Execute();
        Assert.EndsWith("more than 5 data nodes.", session.StartInventoryError);
        // Keeping only the creator's first node brings the session back to two nodes.
        await creator.SessionService.SetDataNodesAsync(creator.SessionService.LocalMember.DataNodes.Take(1).ToList());
        await TestServer.WaitUntil(() => joiner.SessionService.DataNodes.Count() == 2);

        // A holds a.txt (1 byte) and d/b.txt (2 bytes); B holds a.txt (3 bytes).
        await session.DataNodes[0].SourcesViewModel.AddDataSourceAsync(MakeTree(("a.txt", "1"), ("d/b.txt", "22")), FileSystemTypes.Directory);
        await joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel
            .AddDataSourceAsync(MakeTree(("a.txt", "333")), FileSystemTypes.Directory);
        await TestServer.WaitUntil(() => session.DataNodes[1].SourcesViewModel.DataSources.Count == 1);
        await session.StartInventoryCommand.Execute();

        var global = joiner.MainWindowViewModel.SessionMain.InventoryGlobalStatus;
        await TestServer.WaitUntil(() => creator.InventoryService.AllInventories != null && joiner.InventoryService.AllInventories != null
                                         && !global.IsInventoryInProgress);
        Assert.Null(session.StartInventoryError);
        // Three files are analysed across both members, 1 + 2 + 3 = 6 bytes. The creator alone
        // identified 2 files, the folder d and 3 bytes.
        Assert.Equal(3, global.GlobalAnalyzeSuccess);
        Assert.Equal(6, global.GlobalProcessedVolume);
        Assert.Equal("SUCCESS", global.GlobalMainStatusText);
        var identification = creator.MainWindowViewModel.SessionMain.InventoryLocalIdentification;
        Assert.Equal((2, 1, 3L), (identification.IdentifiedFiles, identification.IdentifiedDirectories, identification.IdentifiedVolume));
        Assert.Equal(["A", "B"], joiner.InventoryService.AllInventories!.Select(i => i.Letter));
        // Once the inventory has run, sources can no longer be changed and the creator can no
        // longer edit the session settings.
        Assert.False(joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel.IsFileSystemSelectionEnabled);
        Assert.False(creator.MainWindowViewModel.SessionMain.SessionSettingsEdit.CanEditSettings);
    }

    [AvaloniaFact]
    public async Task Abort_asks_first_then_stops_the_inventory_on_every_member()
    {
        await TestServer.Shared();
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        // The file's length is set to 2^36 bytes without writing data, so analysing it keeps the
        // inventory running long enough to be aborted.
        var big = MakeTree();
        await using (var file = File.Create(Path.Combine(big, "big.bin")))
        {
            file.SetLength(1L << 36);
        }

        var session = creator.MainWindowViewModel.SessionMain;
        // The second available analysis mode is chosen before any source is added, and then both
        // members point their node at the same folder.
        session.SessionSettingsEdit.AnalysisMode = session.SessionSettingsEdit.AvailableAnalysisModes[1];
        await session.DataNodes[0].SourcesViewModel.AddDataSourceAsync(big, FileSystemTypes.Directory);
        await joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel.AddDataSourceAsync(big, FileSystemTypes.Directory);
        await TestServer.WaitUntil(() => session.DataNodes[1].SourcesViewModel.DataSources.Count == 1);
        await session.StartInventoryCommand.Execute();
        // Two progresses on the joiner means both members' inventories have started, and the
        // comparison view is then waiting for results.
        await TestServer.WaitUntil(() => joiner.InventoryService.Progresses.Count == 2);
        Assert.True(session.ComparisonResult.IsWaitingForResults);

        // The abort is asked from the joiner, not the creator, and only goes ahead once the
        // confirmation is answered Yes.
        joiner.MainWindowViewModel.SessionMain.InventoryGlobalStatus.AbortInventoryCommand.Execute().Subscribe();
        await SessionTests.Answer(joiner.MainWindowViewModel, MessageBoxResult.Yes);

        // The creator must see both progresses cancelled, the joiner's among them.
        await TestServer.WaitUntil(() => creator.InventoryService.Progresses.Values.All(p => p.Status == SessionMemberStatuses.InventoryCancelled)
                                         && creator.InventoryService.Progresses.Count == 2);
        Assert.Equal("CANCELLED", session.InventoryGlobalStatus.GlobalMainStatusText);
        // A progress shared just before the abort doesn't put the running status back once its send completes.
        await Task.Delay(1000);
        Assert.All(new[] { creator, joiner }.SelectMany(root => root.SessionService.Members),
            member => Assert.Equal(SessionMemberStatuses.InventoryCancelled, member.Status));
        // After the abort no member is left waiting for comparison results.
        Assert.All(new[] { creator, joiner }, root => Assert.False(root.MainWindowViewModel.SessionMain.ComparisonResult.IsWaitingForResults));
        File.Delete(Path.Combine(big, "big.bin"));
    }

    /// <summary>
    /// Runs identification for inventory letter A, then analysis, with no cancellation and a fresh
    /// progress, and returns the analysed items.
    /// </summary>
    private static List<InventoryItem> Inventory(SessionOptions options, params DataSource[] sources)
    {
        var builder = new InventoryBuilder(options, new InventoryProgress(SessionMemberStatuses.RunningIdentification, DateTime.Now),
            CancellationToken.None);

        return builder.Analyze(builder.Identify("A", sources.ToList()));
    }

    [Fact]
    public void Settings_choose_the_items_and_their_keys_and_the_analysis_mode_the_hash()
    {
        var root = MakeTree(("a.txt", "1"), ("d/b.txt", "2"), (".hidden", "3"));
        var source = new DataSource(root, FileSystemTypes.Directory);

        // With default options hidden files are left out and folders are included. Keys are paths
        // relative to the source, with a leading slash.
        Assert.Equal(["/a.txt", "/d", "/d/b.txt"], Inventory(new SessionOptions(), source).Select(i => i.Key).Order());
        Assert.Contains("/.hidden", Inventory(new SessionOptions(ExcludeHiddenFiles: false), source).Select(i => i.Key));
        Assert.Equal(["/d"], Inventory(new SessionOptions(DataTypes.Directories), source).Select(i => i.Key));
        Assert.Equal(["/a.txt", "/d/b.txt"], Inventory(new SessionOptions(DataTypes.Files), source).Select(i => i.Key).Order());
        // Flat matching keys items by name alone, so d/b.txt becomes b.txt and the folder d is no
        // longer listed.
        Assert.Equal(["a.txt", "b.txt"], Inventory(new SessionOptions(MatchingMode: MatchingModes.Flat), source).Select(i => i.Key).Order());

        // Two files of 70001 characters that differ only in their last one.
        File.WriteAllText(Path.Combine(root, "long1"), new string('x', 70000) + "1");
        File.WriteAllText(Path.Combine(root, "long2"), new string('x', 70000) + "2");
        string?[] Hashes(AnalysisModes mode) => Inventory(new SessionOptions(AnalysisMode: mode), source)
            .Where(i => i.Key.StartsWith("/long")).OrderBy(i => i.Key).Select(i => i.Hash).ToArray();
        // Smart gives both files the same hash, so its hash doesn't cover that last character;
        // Checksum tells them apart.
        Assert.Equal(Hashes(AnalysisModes.Smart)[0], Hashes(AnalysisModes.Smart)[1]);
        Assert.NotEqual(Hashes(AnalysisModes.Checksum)[0], Hashes(AnalysisModes.Checksum)[1]);

        // A source folder that doesn't exist still yields one item, which carries an error.
        var missing = Inventory(new SessionOptions(), new DataSource(Path.Combine(root, "missing"), FileSystemTypes.Directory)).Single();
        Assert.NotNull(missing.Error);
    }
}
