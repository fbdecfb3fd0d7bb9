/*
 * Exercises cloud profiles end to end. SavedProfile builds a two-member session with one copy
 * rule, saves it as a profile and ends the session. The tests then check the profile list on each
 * side, the details lobby and deletion. Finally a synchronization lobby reopens the session from
 * the profile and runs the rule. Both tests await the shared test server first.
 */
using System.Reactive.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using ByteSync.Business;
using ByteSync.Business.Actions;
using ByteSync.Business.Profiles;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.Tests;

public class ProfileTests
{
    /// <summary>
    /// A two-client session with a data source on each side and one rule, saved as a profile (which the member doesn't
    /// receive again when it joins again) and quit.
    /// </summary>
    private static async Task<(CompositionRoot Manager, CompositionRoot Member, string A, string B)> SavedProfile()
    {
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        // A has one file and B is empty, so the rule below has exactly one file to copy.
        var a = InventoryTests.MakeTree(("new.txt", "from A"));
        var b = InventoryTests.MakeTree();
        await creator.MainWindowViewModel.SessionMain.DataNodes[0].SourcesViewModel.AddDataSourceAsync(a, FileSystemTypes.Directory);
        await joiner.MainWindowViewModel.SessionMain.DataNodes[1].SourcesViewModel.AddDataSourceAsync(b, FileSystemTypes.Directory);
        await TestServer.WaitUntil(() => creator.SessionService.DataNodes.All(n => n.Node.DataSources.Count == 1));
        // For files: when A1's item doesn't exist on B1, copy it from A1 to B1.
        await creator.ActionService.UpdateAsync(new SessionActions([new SynchronizationRule(FileSystemTypes.File, ConditionModes.All,
            [new AtomicCondition("A1", ComparisonElements.Presence, ConditionOperators.NotExistsOn, "B1")],
            [new AtomicAction(ActionOperatorTypes.Copy, "A1", "B1")])], []));

        var window = creator.MainWindowViewModel;
        // The profile name is asked for in a message box whose content is a TextBox; filling it in
        // and pressing OK saves the profile as "Nightly".
        window.SessionMain.CreateProfileCommand.Execute().Subscribe();
        await TestServer.WaitUntil(() => window.Flyout.Content is MessageBoxViewModel);
        var question = (MessageBoxViewModel)window.Flyout.Content!;
        ((TextBox)question.MessageContent!).Text = "Nightly";
        question.OKButtonCommand.Execute().Subscribe();
        // The joiner is shown a message box about the profile and answers OK.
        await SessionTests.Answer(joiner.MainWindowViewModel, MessageBoxResult.OK);
        var session = creator.SessionService.Session!;
        await joiner.SessionService.QuitAsync();
        Assert.Null(await joiner.SessionService.JoinAsync(session.SessionId, session.Password));
        Assert.IsNotType<MessageBoxViewModel>(joiner.MainWindowViewModel.Flyout.Content);

        // The creator quits and confirms with Yes, which ends the session for both members; the
        // wait on both home views checks this.
        window.SessionMain.QuitSessionCommand.Execute().Subscribe();
        await SessionTests.Answer(window, MessageBoxResult.Yes);
        await TestServer.WaitUntil(() => window.IsHomeVisible && joiner.MainWindowViewModel.IsHomeVisible);

        return (creator, joiner, a, b);
    }

    [AvaloniaFact]
    public async Task A_saved_profile_shows_on_every_member_with_its_details_and_delete_asks_first()
    {
        await TestServer.Shared();
        var (manager, member, a, _) = await SavedProfile();

        // The member sees one profile with both members, but only the creator manages its lobby.
        var row = member.MainWindowViewModel.Profiles.Profiles.Single();
        Assert.Equal(("Nightly", ProfileTypes.CloudSession, 2), (row.Name, row.Type, row.Members));
        Assert.False(row.IsLobbyManagedByMe);
        Assert.True(manager.MainWindowViewModel.Profiles.Profiles.Single().IsLobbyManagedByMe);

        // Details open a lobby that is only for viewing, and the member is not its first member.
        member.MainWindowViewModel.Profiles.ShowProfileDetailsCommand.Execute(row).Subscribe();
        var lobby = member.MainWindowViewModel.LobbyMain;
        Assert.True(member.MainWindowViewModel.IsInLobby && lobby.IsDetailsLobbyOnly && !lobby.IsFirstLobbyMember);
        Assert.Equal(["A", "B"], lobby.Members.Select(m => m.MemberLetter));
        // Members keep their letters, and A's source A1 is the folder made in SavedProfile. From
        // the member's side, member B is this machine and A is another.
        Assert.Equal(("A1", a), (lobby.Members[0].DataSources.Single().DataSource.Code, lobby.Members[0].DataSources.Single().Path));
        Assert.True(lobby.Members[1].IsNonLobbyLocalMachine && lobby.Members[0].IsNonLobbyOtherMachine);
        Assert.Contains("B1", lobby.SynchronizationRules.Single().Actions);
        // Cancelling the details lobby returns to the home view.
        await lobby.CancelCommand.Execute();
        Assert.True(member.MainWindowViewModel.IsHomeVisible);

        member.MainWindowViewModel.Profiles.DeleteProfileCommand.Execute(row).Subscribe();
        // Answering No keeps the profile; the second delete, answered Yes, removes it.
        await SessionTests.Answer(member.MainWindowViewModel, MessageBoxResult.No);
        Assert.Single(member.MainWindowViewModel.Profiles.Profiles);
        member.MainWindowViewModel.Profiles.DeleteProfileCommand.Execute(row).Subscribe();
        await SessionTests.Answer(member.MainWindowViewModel, MessageBoxResult.Yes);
        await TestServer.WaitUntil(() => member.MainWindowViewModel.Profiles.Profiles.Count == 0);
        // A fresh root on the member's data folder has no profiles, so the deletion was saved.
        Assert.Empty(TestAppBuilder.CreateRoot(member.SettingsService.DataFolder).SettingsService.Settings.Profiles);
    }

    [AvaloniaFact]
    public async Task A_synchronization_lobby_opens_the_session_when_every_member_has_joined_and_runs_it_to_the_end()
    {
        await TestServer.Shared();
        var (manager, member, _, b) = await SavedProfile();

        // Starting synchronization opens a lobby on the manager that lists both members. The other
        // member is not yet connected and waits to join.
        manager.MainWindowViewModel.Profiles.StartProfileSynchronizationCommand
            .Execute(manager.MainWindowViewModel.Profiles.Profiles.Single()).Subscribe();
        var lobby = manager.MainWindowViewModel.LobbyMain;
        await TestServer.WaitUntil(() => lobby.IsSynchronizationMode && lobby.Members.Count == 2);
        Assert.True(lobby.Members[0].IsLobbyLocalMember && lobby.Members[1].IsOtherMemberNonConnected);
        Assert.Equal(LobbyMemberStatuses.WaitingForJoin, lobby.Members[1].LobbyMember.Status);

        // Once the member joins, the session opens and the synchronization runs with no further
        // steps from the test.
        member.MainWindowViewModel.Profiles.JoinProfileCommand.Execute(member.MainWindowViewModel.Profiles.Profiles.Single()).Subscribe();

        await TestServer.WaitUntil(() => manager.SynchronizationService.IsEnded && member.SynchronizationService.IsEnded);
        // The rule copied new.txt from A into B's empty folder.
        Assert.Equal("from A", File.ReadAllText(Path.Combine(b, "new.txt")));
        Assert.True(member.MainWindowViewModel.IsInSession && !member.MainWindowViewModel.IsInLobby);
        Assert.Equal(["A", "B"], member.SessionService.DataNodes.Select(n => n.Letter));
        // Both nodes come back with their letters, and the session is marked as opened from a
        // cloud profile.
        Assert.True(member.MainWindowViewModel.SessionMain.ComparisonResult.IsCloudProfileSession);
    }
}
