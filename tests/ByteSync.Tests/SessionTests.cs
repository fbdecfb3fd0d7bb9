/*
 * Tests cloud sessions: creating, joining with the key check, quitting, and sharing data nodes,
 * sources and settings between members. The static helpers drive the view models as a user would,
 * and the other test classes use them. They reach a session, pass the trust check a join with a
 * new client asks for, and answer confirmation boxes. Commands that wait on a later step are
 * started with Subscribe rather than awaited, so the test can take that step.
 */
using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync.Tests;

public class SessionTests
{
    public static async Task<(CompositionRoot Creator, CompositionRoot Joiner)> TwoClientsInSession()
    {
        // The joiner copies the ID and password from the creator's session view. Its join command
        // is not awaited because it can only finish once both sides pass the key check that
        // follows.
        var creator = await TestServer.ConnectClient();
        var joiner = await TestServer.ConnectClient();
        creator.MainWindowViewModel.HomeMain.CreateCloudSession.CreateCommand.Execute().Subscribe();
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.DataNodes.Count == 1);

        var join = joiner.MainWindowViewModel.HomeMain.JoinCloudSession;
        join.SessionId = creator.MainWindowViewModel.SessionMain.SessionId;
        join.Password = creator.MainWindowViewModel.SessionMain.SessionPassword;
        join.JoinCommand.Execute().Subscribe();
        await ValidateKeyCheck(joiner, creator);
        // Each member then shows two nodes, A for the creator and B for the joiner.
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.DataNodes.Count == 2
                                         && joiner.MainWindowViewModel.SessionMain.DataNodes.Count == 2);

        return (creator, joiner);
    }

    /// <summary>
    /// Both sides of a key check validate it, as their users would after comparing the safety key.
    /// </summary>
    public static async Task<(AddTrustedClientViewModel Joiner, AddTrustedClientViewModel Member)> ValidateKeyCheck(
        CompositionRoot joiner, CompositionRoot member, bool memberValidates = true)
    {
        // Matching on this member's client ID matters when several members run key checks with the
        // same newcomer, as in the quit test. The joiner validates first, then the member
        // validates or rejects as memberValidates says.
        var memberId = member.SettingsService.Settings.ClientId;
        await TestServer.WaitUntil(() =>
            joiner.MainWindowViewModel.Flyout.Content is AddTrustedClientViewModel { OtherClientId: var id } && id == memberId
            && member.MainWindowViewModel.Flyout.Content is AddTrustedClientViewModel);
        var joinerSide = (AddTrustedClientViewModel)joiner.MainWindowViewModel.Flyout.Content!;
        var memberSide = (AddTrustedClientViewModel)member.MainWindowViewModel.Flyout.Content!;
        await joinerSide.ValidateClientCommand.Execute();
        await (memberValidates ? memberSide.ValidateClientCommand : memberSide.RejectClientCommand).Execute();

        return (joinerSide, memberSide);
    }

    public static async Task Answer(MainWindowViewModel window, MessageBoxResult answer)
    {
        // Waits for a message box on that window, then presses the button for the given answer
        // without waiting for what follows.
        await TestServer.WaitUntil(() => window.Flyout.Content is MessageBoxViewModel);
        ((MessageBoxViewModel)window.Flyout.Content!).AnyButtonCommand.Execute(answer).Subscribe();
    }

    [AvaloniaFact]
    public async Task Create_shows_the_session_with_this_computer_as_node_A()
    {
        await TestServer.Shared();
        var root = await TestServer.ConnectClient();
        var window = root.MainWindowViewModel;

        window.HomeMain.CreateCloudSession.CreateCommand.Execute().Subscribe();

        await TestServer.WaitUntil(() => window.IsInSession && window.SessionMain.DataNodes.Count == 1);
        // The session ID has 9 characters and a password is set. The creator's own node is A and
        // is marked as this computer, a label that follows the culture.
        Assert.Equal(9, window.SessionMain.SessionId!.Length);
        Assert.NotEmpty(window.SessionMain.SessionPassword!);
        Assert.Equal("A", window.SessionMain.DataNodes[0].HeaderViewModel.Letter);
        Assert.True(window.SessionMain.DataNodes[0].SourcesViewModel.IsLocalMachine);
        Assert.EndsWith("(This computer)", window.SessionMain.DataNodes[0].HeaderViewModel.MachineName);
        root.LocalizationService.CurrentCulture = LocalizationService.AvailableCultures[0];
        Assert.EndsWith("(Ce poste)", window.SessionMain.DataNodes[0].HeaderViewModel.MachineName);
    }

    [AvaloniaFact]
    public async Task Join_refuses_missing_or_wrong_credentials_then_shows_every_member()
    {
        await TestServer.Shared();
        var creator = await TestServer.ConnectClient();
        var joinerRoot = await TestServer.ConnectClient();
        var joiner = joinerRoot.MainWindowViewModel;
        creator.MainWindowViewModel.HomeMain.CreateCloudSession.CreateCommand.Execute().Subscribe();
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.IsInSession);
        var join = joiner.HomeMain.JoinCloudSession;

        // Each attempt sets both fields and waits for an error that starts with the expected text;
        // a null error would match any message.
        async Task Join(string? id, string? password, string? error)
        {
            join.SessionId = id;
            join.Password = password;
            join.JoinCommand.Execute().Subscribe();
            await TestServer.WaitUntil(() => join.ErrorMessage?.StartsWith(error ?? "") == true);
        }

        var sessionId = creator.MainWindowViewModel.SessionMain.SessionId;
        // An empty ID, an empty password, an unknown session and a wrong password are each refused
        // with their own message.
        await Join("", "x", "The session ID has not been entered.");
        await Join(sessionId, "", "The session password has not been entered");
        await Join("NOSESSION", "x", "The session was not found");
        await Join(sessionId, "WRONG", "The password provided is incorrect");

        // SessionId still holds the real ID from the last attempt, so only the password is set.
        join.Password = creator.MainWindowViewModel.SessionMain.SessionPassword;
        join.JoinCommand.Execute().Subscribe();
        await ValidateKeyCheck(joinerRoot, creator);
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.DataNodes.Count == 2);
        // The joiner lists both nodes and sees node B as its own machine.
        Assert.Equal(["A", "B"], joiner.SessionMain.DataNodes.Select(n => n.HeaderViewModel.Letter));
        Assert.True(joiner.SessionMain.DataNodes[1].SourcesViewModel.IsLocalMachine);
    }

    [AvaloniaFact]
    public async Task Quit_asks_first_and_the_creator_quitting_ends_the_session_for_all()
    {
        await TestServer.Shared();
        var (creator, joiner) = await TwoClientsInSession();
        var third = await TestServer.ConnectClient();
        // A third client joins through the service without being awaited. It must pass a key check
        // with each member already in the session.
        _ = third.SessionService.JoinAsync(creator.SessionService.Session!.SessionId, creator.SessionService.Session.Password);
        await ValidateKeyCheck(third, creator);
        await ValidateKeyCheck(third, joiner);
        await TestServer.WaitUntil(() => creator.MainWindowViewModel.SessionMain.DataNodes.Count == 3);

        joiner.MainWindowViewModel.SessionMain.QuitSessionCommand.Execute().Subscribe();
        // Answering No keeps the joiner in the session; answering Yes lets it leave, and the
        // creator drops to two nodes.
        await Answer(joiner.MainWindowViewModel, MessageBoxResult.No);
        Assert.True(joiner.MainWindowViewModel.IsInSession);

        joiner.MainWindowViewModel.SessionMain.QuitSessionCommand.Execute().Subscribe();
        await Answer(joiner.MainWindowViewModel, MessageBoxResult.Yes);
        await TestServer.WaitUntil(() => !joiner.MainWindowViewModel.IsInSession
                                         && creator.MainWindowViewModel.SessionMain.DataNodes.Count == 2);

        // The creator quitting ends the session for the third client as well.
        creator.MainWindowViewModel.SessionMain.QuitSessionCommand.Execute().Subscribe();
        await Answer(creator.MainWindowViewModel, MessageBoxResult.Yes);
        await TestServer.WaitUntil(() => !creator.MainWindowViewModel.IsInSession && !third.MainWindowViewModel.IsInSession);
    }

    [AvaloniaFact]
    public async Task Data_nodes_and_sources_reach_every_member()
    {
        await TestServer.Shared();
        var (creator, joiner) = await TwoClientsInSession();
        var local = creator.MainWindowViewModel.SessionMain.DataNodes[0];
        // Only the owner of a node sees its add button.
        Assert.True(local.ShowAddButton);
        Assert.False(joiner.MainWindowViewModel.SessionMain.DataNodes[0].ShowAddButton);

        // The creator adds two sources and one more node. The joiner sees codes A1 and A2 in the
        // order added, typed folder and file, and the new node comes third as C.
        await local.SourcesViewModel.AddDataSourceAsync("/data/docs", FileSystemTypes.Directory);
        await local.SourcesViewModel.AddDataSourceAsync("/data/notes.txt", FileSystemTypes.File);
        await local.AddDataNodeCommand.Execute();

        var seen = joiner.MainWindowViewModel.SessionMain;
        await TestServer.WaitUntil(() => seen.DataNodes.Count == 3 && seen.DataNodes[0].SourcesViewModel.DataSources.Count == 2);
        Assert.Equal(["A1", "A2"], seen.DataNodes[0].SourcesViewModel.DataSources.Select(s => s.Code));
        Assert.Equal(["folder", "file"], seen.DataNodes[0].SourcesViewModel.DataSources.Select(s => s.ElementType));
        Assert.Equal(["A", "B", "C"], seen.DataNodes.Select(n => n.HeaderViewModel.Letter));

        var sources = creator.MainWindowViewModel.SessionMain.DataNodes[0].SourcesViewModel;
        // Removing A1 leaves only notes.txt, on the joiner's side too.
        await sources.RemoveDataSourceCommand.Execute(sources.DataSources[0]);
        await TestServer.WaitUntil(() => seen.DataNodes[0].SourcesViewModel.DataSources.Count == 1);
        Assert.Equal("/data/notes.txt", seen.DataNodes[0].SourcesViewModel.DataSources[0].Path);
    }

    [AvaloniaFact]
    public async Task Settings_are_edited_by_the_creator_only_and_reach_every_member()
    {
        await TestServer.Shared();
        var (creator, joiner) = await TwoClientsInSession();
        var edit = creator.MainWindowViewModel.SessionMain.SessionSettingsEdit;
        var seen = joiner.MainWindowViewModel.SessionMain.SessionSettingsEdit;
        // Only the creator can edit settings, and its changes reach the joiner.
        Assert.True(edit.CanEditSettings);
        Assert.False(seen.CanEditSettings);

        edit.MatchingMode = edit.AvailableMatchingModes.Single(m => m.Value == MatchingModes.Flat);
        edit.ExcludeHiddenFiles = false;
        // The joiner's own change to the analysis mode doesn't reach the creator, which keeps
        // Smart.
        seen.AnalysisMode = seen.AvailableAnalysisModes.Single(m => m.Value == AnalysisModes.Checksum);

        await TestServer.WaitUntil(() => seen.MatchingMode!.Value == MatchingModes.Flat && !seen.ExcludeHiddenFiles);
        Assert.Equal("Flat", seen.MatchingMode!.Description);
        Assert.Equal(AnalysisModes.Smart, edit.AnalysisMode!.Value);
    }
}
