/*
 * Drives whole synchronizations between two clients of a shared TestServer, from the start button
 * through the confirmation flyout to files on disk, statistics and statuses. Actions come from
 * SessionActions given to the creator's ActionService, as rules, targeted actions or both. Every
 * check that depends on the other client or the server polls with TestServer.WaitUntil, because
 * the work finishes asynchronously.
 */
using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business;
using ByteSync.Business.Actions;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.ViewModels.Ratings;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.Tests;

public class SynchronizationTests
{
    /// <summary>
    /// Source defaults to data source A1 and destination to B1. Delete and create pass a null
    /// source, and a directory target needs its file system type set.
    /// </summary>
    private static TargetedAction Targeted(string key, ActionOperatorTypes type, string? source = "A1", string destination = "B1",
        FileSystemTypes fileSystemType = FileSystemTypes.File) =>
        new(key, fileSystemType, new AtomicAction(type, source, destination));

    /// <summary>
    /// Starting only opens the confirmation when there are actions. Otherwise the command sets
    /// StartSynchronizationError instead, so callers must set actions first.
    /// </summary>
    private static async Task<SynchronizationConfirmationViewModel> OpenConfirmation(CompositionRoot creator)
    {
        creator.MainWindowViewModel.SessionMain.SynchronizationMain.BeforeStartViewModel.StartSynchronizationCommand.Execute().Subscribe();
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.Flyout.Content is SynchronizationConfirmationViewModel);

        return (SynchronizationConfirmationViewModel)creator.MainWindowViewModel.Flyout.Content!;
    }

    [AvaloniaFact]
    public async Task Confirmed_actions_copy_date_create_and_delete_on_the_destination_and_statistics_count_what_moved()
    {
        await TestServer.Shared();
        // Against b: new.txt and dir are missing, diff.txt differs in content and size, date.txt
        // has the same content, and old.txt exists only on b.
        var a = InventoryTests.MakeTree(("new.txt", "new content"), ("diff.txt", "1"), ("date.txt", "same"), ("dir/x.txt", ""));
        var b = InventoryTests.MakeTree(("diff.txt", "22"), ("date.txt", "same"), ("old.txt", "o"));
        var date = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // A fixed UTC time on the two source files lets the copied date be compared exactly on b.
        File.SetLastWriteTimeUtc(Path.Combine(a, "new.txt"), date);
        File.SetLastWriteTimeUtc(Path.Combine(a, "date.txt"), date);
        var (creator, joiner) = await ComparisonTests.ComparedSession(a, b);
        var beforeStart = creator.MainWindowViewModel.SessionMain.SynchronizationMain.BeforeStartViewModel;
        var waiting = joiner.MainWindowViewModel.SessionMain.SynchronizationMain.BeforeStartViewModel;
        // Only the creator is offered the start button, while the joiner waits for it.
        Assert.True(beforeStart.ShowStartSynchronizationObservable && waiting.ShowWaitingForSynchronizationStartObservable);
        // Both clients run on this machine, so the creator is named by the local machine name.
        Assert.Equal($"Waiting for client {Environment.MachineName}...", waiting.WaitingForSynchronizationStartMessage);

        // Nothing is set to run yet, so starting produces an error text and no flyout.
        await beforeStart.StartSynchronizationCommand.Execute();
        Assert.Equal("No action is needed", beforeStart.StartSynchronizationError);

        // Content differs only for diff.txt among the files on both sides, so this rule acts on
        // diff.txt.
        var rule = new SynchronizationRule(FileSystemTypes.File, ConditionModes.All,
            [new AtomicCondition("A1", ComparisonElements.Content, ConditionOperators.NotEquals, "B1")],
            [new AtomicAction(ActionOperatorTypes.CopyContent, "A1", "B1")]);
        await creator.ActionService.UpdateAsync(new SessionActions([rule], [Targeted("/new.txt", ActionOperatorTypes.Copy),
            Targeted("/date.txt", ActionOperatorTypes.CopyDate), Targeted("/old.txt", ActionOperatorTypes.Delete, null),
            Targeted("/dir", ActionOperatorTypes.Create, null, fileSystemType: FileSystemTypes.Directory)]));
        (await OpenConfirmation(creator)).CancelCommand.Execute().Subscribe();
        Assert.False(creator.MainWindowViewModel.SessionMain.SynchronizationMain.HasSynchronizationStarted);

        var confirmation = await OpenConfirmation(creator);
        // Five actions: the rule on diff.txt plus four targeted ones. That gives create 1, content
        // 2 (diff.txt and new.txt), date 1 and delete 1.
        Assert.Equal("You are about to perform: 5 synchronization actions", confirmation.TotalActionsText);
        // Only content copies move data: "new content" is 11 bytes and "1" is 1 byte, so 11 + 1 =
        // 12 B.
        Assert.Equal("This represents 12 B", confirmation.TotalDataSizeText);
        var summary = confirmation.DestinationSummaryViewModels.Single();
        Assert.StartsWith("To B1", summary.HeaderText);
        Assert.Equal(" - creation: 1| - content synchronization actions: 2| - date synchronization action: 1| - deletion: 1",
            string.Join("|", summary.CreateCountText, summary.SyncContentCountText, summary.SyncDateCountText, summary.DeleteCountText));
        await confirmation.ConfirmCommand.Execute();

        var synchronization = joiner.MainWindowViewModel.SessionMain.SynchronizationMain;
        // Waits for both the joiner's finished status and the creator's service end, since each
        // side ends on its own.
        await TestServer.WaitUntil(() => synchronization.MainStatusViewModel.IsMainCheckVisible
                                         && creator.SynchronizationService.IsEnded);
        Assert.Equal("new content", File.ReadAllText(Path.Combine(b, "new.txt")));
        Assert.Equal(date, File.GetLastWriteTimeUtc(Path.Combine(b, "new.txt")));
        Assert.Equal("1", File.ReadAllText(Path.Combine(b, "diff.txt")));
        // date.txt keeps its content and takes only the source's write time.
        Assert.Equal(date, File.GetLastWriteTimeUtc(Path.Combine(b, "date.txt")));
        Assert.False(File.Exists(Path.Combine(b, "old.txt")));
        Assert.True(Directory.Exists(Path.Combine(b, "dir")));

        var statistics = synchronization.StatisticsViewModel;
        Assert.Equal((5, 5, 5, 0), (statistics.HandledActions, statistics.TreatableActions, statistics.Successes, statistics.Errors));
        // The clients are separate, so all 12 bytes are uploaded and downloaded, and nothing
        // counts as a local copy.
        Assert.Equal((12L, 12L, 12L, 0L), (statistics.SynchronizedVolume, statistics.ActualUploadedVolume,
            statistics.ActualDownloadedVolume, statistics.LocalCopyTransferredVolume));
        Assert.Equal("Synchronization is complete", synchronization.MainStatusViewModel.MainStatus);
        Assert.All(creator.SessionService.Members, m => Assert.Equal(SessionMemberStatuses.SynchronizationFinished, m.Status));
        Assert.True(joiner.MainWindowViewModel.SessionMain.ComparisonResult.ComparisonItems
            .Single(i => i.PathIdentity.LinkingKeyValue == "/diff.txt").ItemSynchronizationStatusViewModel.ShowSyncSuccessStatus);

        // A clean finish leaves a rating prompt on the joiner's flyout.
        var rating = Assert.IsType<RatingPromptViewModel>(joiner.MainWindowViewModel.Flyout.Content);
        Assert.Equal("Would you like to rate ByteSync?", rating.Message);
        await rating.DoNotAskAgainCommand.Execute();
        // A new root over the joiner's data folder reads settings back from disk, which proves the
        // choice was saved.
        Assert.True(TestAppBuilder.CreateRoot(joiner.SettingsService.DataFolder).SettingsService.Settings.DoNotAskRatingAgain);
    }

    [AvaloniaFact]
    public async Task An_unreadable_source_fails_its_action_while_a_local_copy_succeeds()
    {
        await TestServer.Shared();
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        var nodes = creator.MainWindowViewModel.SessionMain.DataNodes;
        var a = InventoryTests.MakeTree(("gone.txt", "x"), ("local.txt", "abc"));
        var a2 = InventoryTests.MakeTree();
        // The creator's node gets two sources, a and a2, so one action can copy within a single
        // client.
        await nodes[0].SourcesViewModel.AddDataSourceAsync(a, FileSystemTypes.Directory);
        await nodes[0].SourcesViewModel.AddDataSourceAsync(a2, FileSystemTypes.Directory);
        var b = InventoryTests.MakeTree();
        await joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel.AddDataSourceAsync(b, FileSystemTypes.Directory);
        // Inventory can start only once every data node in the session has at least one source.
        await TestServer.WaitUntil(() => creator.SessionService.DataNodes.All(n => n.Node.DataSources.Count > 0));
        await creator.MainWindowViewModel.SessionMain.StartInventoryCommand.Execute();
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.ComparisonResult.AreResultsLoaded);
        // Deleting the file after inventory keeps its action valid but makes its source unreadable
        // when the action runs.
        File.Delete(Path.Combine(a, "gone.txt"));
        await creator.ActionService.UpdateAsync(new SessionActions([],
            [Targeted("/gone.txt", ActionOperatorTypes.Copy), Targeted("/local.txt", ActionOperatorTypes.Copy, destination: "A2")]));

        await (await OpenConfirmation(creator)).ConfirmCommand.Execute();

        var synchronization = creator.MainWindowViewModel.SessionMain.SynchronizationMain;
        await TestServer.WaitUntil(() => synchronization.MainStatusViewModel.IsMainCheckVisible);
        Assert.Equal("abc", File.ReadAllText(Path.Combine(a2, "local.txt")));
        var statistics = synchronization.StatisticsViewModel;
        Assert.Equal((1, 1, true), (statistics.Successes, statistics.Errors, statistics.HasErrors));
        // Only the local 3-byte "abc" copy is counted, so its 3 bytes are a local copy and nothing
        // is uploaded.
        Assert.Equal((3L, 3L, 0L), (statistics.SynchronizedVolume, statistics.LocalCopyTransferredVolume, statistics.ActualUploadedVolume));
        Assert.Equal("An error occurred during the synchronization. Please check all your items", synchronization.MainStatusViewModel.MainStatus);
        Assert.True(creator.MainWindowViewModel.SessionMain.ComparisonResult.ComparisonItems
            .Single(i => i.PathIdentity.LinkingKeyValue == "/gone.txt").ItemSynchronizationStatusViewModel.ShowSyncErrorStatus);
        // The joiner holds the failing destination and ends in the error status. After errors, no
        // prompt is shown on the creator's flyout.
        await TestServer.WaitUntil(() => creator.SessionService.Members[1].Status == SessionMemberStatuses.SynchronizationError);
        Assert.Null(creator.MainWindowViewModel.Flyout.Content);
    }

    [AvaloniaFact]
    public async Task Abort_asks_first_then_stops_every_member_before_the_end()
    {
        await TestServer.Shared();
        // Thirty files of 2 << 20 = 2,097,152 one-byte characters, about 60 MiB in all, keep the
        // synchronization running long enough to abort it midway.
        var files = Enumerable.Range(0, 30).Select(i => ($"f{i}.bin", new string('x', 2 << 20))).ToArray();
        var (creator, joiner) = await ComparisonTests.ComparedSession(InventoryTests.MakeTree(files), InventoryTests.MakeTree());
        await creator.ActionService.UpdateAsync(new SessionActions([new SynchronizationRule(FileSystemTypes.File, ConditionModes.All,
            [new AtomicCondition("A1", ComparisonElements.Presence, ConditionOperators.NotExistsOn, "B1")],
            [new AtomicAction(ActionOperatorTypes.Copy, "A1", "B1")])], []));
        await (await OpenConfirmation(creator)).ConfirmCommand.Execute();

        var status = joiner.MainWindowViewModel.SessionMain.SynchronizationMain.MainStatusViewModel;
        // Abort first asks for confirmation, and Answer replies Yes on the joiner's message box.
        status.AbortSynchronizationCommand.Execute().Subscribe();
        await SessionTests.Answer(joiner.MainWindowViewModel, MessageBoxResult.Yes);

        await TestServer.WaitUntil(() => status.IsMainCheckVisible && creator.SynchronizationService.IsEnded);
        Assert.Equal("The synchronization was aborted. Please check all your items thoroughly", status.MainStatus);
        // Fewer than 30 handled actions shows that the abort stopped the work before it finished.
        Assert.True(joiner.MainWindowViewModel.SessionMain.SynchronizationMain.StatisticsViewModel.HandledActions < 30);
    }
}
