using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business.Actions;
using ByteSync.Business.Inventories;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Actions;
using ByteSync.Services.Comparisons;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;

namespace ByteSync.Tests;

public class ActionTests
{
    /// <summary>
    /// The creator holds same.txt, diff.txt with one byte and onlyA.txt. The joiner holds same.txt
    /// and diff.txt with two bytes. So diff.txt differs in content, and onlyA.txt exists on one
    /// side only.
    /// </summary>
    private static async Task<(CompositionRoot Creator, CompositionRoot Joiner)> Compared() =>
        await ComparisonTests.ComparedSession(InventoryTests.MakeTree(("same.txt", "x"), ("diff.txt", "1"), ("onlyA.txt", "a")),
            InventoryTests.MakeTree(("same.txt", "x"), ("diff.txt", "22")));

    [AvaloniaFact]
    public async Task A_saved_rule_gives_matching_items_their_actions_on_every_member_and_an_incomplete_one_is_refused()
    {
        await TestServer.Shared();
        var (creator, joiner) = await Compared();
        var result = creator.MainWindowViewModel.SessionMain.ComparisonResult;
        result.ManageSynchronizationRules.AddSynchronizationRuleCommand.Execute().Subscribe();
        var editor = (SynchronizationRuleGlobalViewModel)creator.MainWindowViewModel.Flyout.Content!;

        // Saving before any condition or action is filled in must be refused with the warning.
        await editor.SaveCommand.Execute();
        Assert.True(editor.ShowWarning);

        // The rule: the content of the first source differs from the second destination, then copy
        // from the first source to the second destination.
        var condition = editor.Conditions[0];
        condition.SelectedSourceOrProperty = condition.SourceOrProperties[0];
        condition.SelectedComparisonElement = condition.ComparisonProperties.Single(p => p.Value == ComparisonElements.Content);
        condition.SelectedComparisonOperator = condition.ComparisonOperators.Single(o => o.Value == ConditionOperators.NotEquals);
        condition.SelectedDestination = condition.ConditionDestinations[1];
        var action = editor.Actions[0];
        action.SelectedAction = action.Actions.Single(a => a.Value == ActionOperatorTypes.Copy);
        (action.SelectedSource, action.SelectedDestination) = (action.Sources[0], action.Destinations[1]);
        await editor.SaveCommand.Execute();

        // The rule is saved on the creator, so checking the joiner proves that it reached the
        // other member.
        var seen = joiner.MainWindowViewModel.SessionMain.ComparisonResult;
        // Rules reach the other member asynchronously, so poll rather than assert at once.
        await TestServer.WaitUntil(() => seen.ManageSynchronizationRules.SynchronizationRules.Count == 1);
        var withActions = seen.ComparisonItems.Where(i => i.SynchronizationActions.Count > 0).ToList();
        // same.txt has equal content, and onlyA.txt gets no action either, so exactly one item
        // matches.
        Assert.Equal(["/diff.txt"], withActions.Select(i => i.PathIdentity.LinkingKeyValue));
        // Actions made by a rule show "R"; targeted actions show "T", as the next test checks.
        Assert.Equal("R", withActions[0].SynchronizationActions.Single().Letter);
        Assert.Contains("A1", withActions[0].SynchronizationActions.Single().Actions);

        // Clearing on the creator must also empty every item on the joiner.
        result.ManageSynchronizationRules.ClearSynchronizationRulesCommand.Execute().Subscribe();
        await TestServer.WaitUntil(() => seen.ComparisonItems.All(i => i.SynchronizationActions.Count == 0));
    }

    [AvaloniaFact]
    public async Task A_targeted_action_reports_the_items_that_refuse_it_and_saves_for_the_valid_ones()
    {
        await TestServer.Shared();
        var treeA = InventoryTests.MakeTree(("diff.txt", "1"), ("onlyA.txt", "a"));
        // A link whose target does not exist; its analysis is expected to fail, which the last
        // step checks.
        File.CreateSymbolicLink(Path.Combine(treeA, "unreadable.txt"), Path.Combine(treeA, "missing"));
        var (creator, _) = await ComparisonTests.ComparedSession(treeA, InventoryTests.MakeTree(("diff.txt", "22")));
        var result = creator.MainWindowViewModel.SessionMain.ComparisonResult;
        // Only diff.txt and onlyA.txt are selected; the broken link stays out of the first action.
        foreach (var item in result.ComparisonItems.Where(i => i.PathIdentity.LinkingKeyValue is "/diff.txt" or "/onlyA.txt"))
        {
            result.SelectedItems.Add(item);
        }

        result.AddManualActionCommand.Execute().Subscribe();
        var targeted = (TargetedActionGlobalViewModel)creator.MainWindowViewModel.Flyout.Content!;
        var action = targeted.Actions[0];
        // The delete is expected to be refused only for /onlyA.txt, which exists on one side only;
        // diff.txt accepts it.
        action.SelectedAction = action.Actions.Single(a => a.Value == ActionOperatorTypes.Delete);
        action.SelectedDestination = action.Destinations[1];
        await targeted.SaveCommand.Execute();

        // A partial failure shows the warning and also offers to save for the items that passed.
        Assert.True(targeted.ShowWarning && targeted.ShowSaveValidItemsCommand);
        Assert.Equal("/onlyA.txt", targeted.FailureSummaries.Single().AffectedItemsTooltip);
        await targeted.SaveValidItemsCommand.Execute();

        var diff = result.ComparisonItems.Single(i => i.PathIdentity.LinkingKeyValue == "/diff.txt");
        Assert.Equal("T", diff.SynchronizationActions.Single().Letter);
        // Removing the action from the item must also empty the service's stored targeted actions.
        await diff.SynchronizationActions.Single().RemoveCommand.Execute();
        Assert.Empty(creator.ActionService.Actions.TargetedActions);

        // Select only the broken link, so the single failure below belongs to it.
        result.SelectedItems.Clear();
        result.SelectedItems.Add(result.ComparisonItems.Single(i => i.PathIdentity.LinkingKeyValue == "/unreadable.txt"));
        result.AddManualActionCommand.Execute().Subscribe();
        targeted = (TargetedActionGlobalViewModel)creator.MainWindowViewModel.Flyout.Content!;
        action = targeted.Actions[0];
        action.SelectedAction = action.Actions.Single(a => a.Value == ActionOperatorTypes.Copy);
        (action.SelectedSource, action.SelectedDestination) = (action.Sources[0], action.Destinations[1]);
        await targeted.SaveCommand.Execute();
        // The message must start with this text and name the failing item.
        Assert.Matches("^The source has an analysis error: .*unreadable.txt", targeted.FailureSummaries.Single().LocalizedMessage);
    }

    [Fact]
    public void Each_condition_operator_and_validation_rule_holds_as_named()
    {
        var date = new DateTime(2026, 1, 1);
        // A1 has size 10, the base date and hash H1. B1 has size 20, one day later and hash H2.
        var item = new ComparisonItem("/f.txt", FileSystemTypes.File, new()
        {
            ["A"] = [new InventoryItem("/f.txt", "A1", FileSystemTypes.File, 10, date, "H1")],
            ["B"] = [new InventoryItem("/f.txt", "B1", FileSystemTypes.File, 20, date.AddDays(1), "H2")]
        });
        // With the default destination "B1" the condition compares against B1. With a null
        // destination it compares against the given date, size or name.
        bool Holds(ComparisonElements element, ConditionOperators op, string? destination = "B1", DateTime? when = null,
            long? size = null, string? name = null) =>
            ActionEngine.Holds(new AtomicCondition("A1", element, op, destination, when, size, name), item);

        Assert.True(Holds(ComparisonElements.Content, ConditionOperators.NotEquals));
        Assert.False(Holds(ComparisonElements.Content, ConditionOperators.Equals));
        // A1's date is one day before B1's.
        Assert.True(Holds(ComparisonElements.LastWriteTime, ConditionOperators.IsDateBefore));
        // A1's date is after the base date minus one day.
        Assert.True(Holds(ComparisonElements.LastWriteTime, ConditionOperators.IsDateAfter, null, date.AddDays(-1)));
        Assert.True(Holds(ComparisonElements.LastWriteTime, ConditionOperators.Equals, null, date));
        // 10 bytes is less than B1's 20.
        Assert.True(Holds(ComparisonElements.Size, ConditionOperators.IsSizeLessThan));
        // 10 bytes is greater than the given 5.
        Assert.True(Holds(ComparisonElements.Size, ConditionOperators.IsSizeGreaterThan, null, size: 5));
        Assert.True(Holds(ComparisonElements.Presence, ConditionOperators.ExistsOn));
        // C1 has no entry in the item, so it does not exist there.
        Assert.True(Holds(ComparisonElements.Presence, ConditionOperators.NotExistsOn, "C1"));
        // The name pattern must match "f.txt" regardless of case.
        Assert.True(Holds(ComparisonElements.Name, ConditionOperators.Equals, null, name: "*.TXT"));
        // "?" needs one character after "f", so "f.txt" does not match and NotEquals holds.
        Assert.True(Holds(ComparisonElements.Name, ConditionOperators.NotEquals, null, name: "f?.txt"));

        string? Validate(ActionOperatorTypes op, string? source, string? destination, params AtomicAction[] others) =>
            ActionEngine.Validate(new AtomicAction(op, source, destination), item, others);
        // A null result means the action is valid.
        Assert.Null(Validate(ActionOperatorTypes.Copy, "A1", "B1"));
        // The same action passed among the others counts as a duplicate.
        Assert.Equal("ValidationFailure_DuplicateActionNotAllowed", Validate(ActionOperatorTypes.Copy, "A1", "B1", new AtomicAction(ActionOperatorTypes.Copy, "A1", "B1")));
        // C1 has no entry, so there is no source to copy from.
        Assert.Equal("ValidationFailure_SourceMissing", Validate(ActionOperatorTypes.Copy, "C1", "B1"));
        // C1 holds nothing, so the delete has no target.
        Assert.Equal("ValidationFailure_TargetRequiredForSynchronizeDateOrDelete", Validate(ActionOperatorTypes.Delete, null, "C1"));
        Assert.Equal("ValidationFailure_SourceNotAllowedForDeleteOperation", Validate(ActionOperatorTypes.Delete, "A1", "B1"));
        Assert.Equal("ValidationFailure_CreateOperationOnFileNotAllowed", Validate(ActionOperatorTypes.Create, null, "C1"));
        // Copying content from A1 onto itself has nothing to copy.
        Assert.Equal("ValidationFailure_NothingToCopyContentIdentical", Validate(ActionOperatorTypes.CopyContent, "A1", "A1"));
    }
}
