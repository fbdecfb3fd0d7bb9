/*
 * Builds one comparison row from a ComparisonItem: the actions that will apply to it, how contents
 * spread across inventories, and up to five columns of content identities. Columns follow the
 * inventory letters in the order given. Actions come from ActionEngine.ActionsOf over the current
 * actions of actionService. Only targeted actions can be removed, and only when canManageActions
 * is set. Without an action service the action list is empty.
 */
using System.Reactive;
using ByteSync.Services.Actions;
using ByteSync.Services.Comparisons;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

public record PathIdentity(string LinkingKeyValue);

/// <summary>
/// An action the item will get: "T" for a targeted action, which can be removed here, "R" for a rule's.
/// </summary>
public record SynchronizationActionViewModel(string Letter, string Actions, bool IsEditableOrRemovable,
    ReactiveCommand<Unit, Unit> RemoveCommand);

/// <summary>
/// A row of the comparison: the item's key, what each inventory holds under it, and how they compare.
/// </summary>
public class ComparisonItemViewModel : ViewModelBase
{
    public ComparisonItemViewModel(ComparisonItem item, IReadOnlyList<string> letters, ISet<string> lettersWithParts,
        LocalizationService localizationService, ActionService? actionService = null, bool canManageActions = false)
    {
        // Each action gets a remove command that keeps every targeted action unequal to its own. A
        // rule's action gets one too, but its IsEditableOrRemovable flag is false, because it has
        // no targeted action.
        SynchronizationActions = actionService == null
            ? []
            : ActionEngine.ActionsOf(item, actionService.Actions).Select(a => new SynchronizationActionViewModel(
                a.Targeted == null ? "R" : "T", actionService.Describe(a.Action), a.Targeted != null && canManageActions,
                ReactiveCommand.CreateFromTask(() => actionService.UpdateAsync(actionService.Actions with
                {
                    TargetedActions = actionService.Actions.TargetedActions.Where(t => t != a.Targeted).ToList()
                })))).ToList();
        ComparisonItem = item;
        PathIdentity = new PathIdentity(item.Key);
        ContentRepartitionViewModel = new ContentRepartitionViewModel(item, letters);

        // Column index maps to letters[index]; an index past the letters, or a letter with no
        // items, gives an empty column. Items are grouped by size, hash and error, so equal files
        // under one inventory share one identity: parts A1 and A2 holding the same file give one
        // entry listing both. lettersWithParts decides whether that entry shows its parts.
        List<ContentIdentityViewModel> Identities(int index) =>
            index < letters.Count && item.ItemsByLetter.TryGetValue(letters[index], out var items)
                ? items.GroupBy(i => (i.Size, i.Hash, i.Error))
                    .Select(g => new ContentIdentityViewModel(item.Key, g.ToList(), lettersWithParts.Contains(letters[index]),
                        localizationService))
                    .ToList()
                : [];

        // Only the first five letters get a column; any further letters are not shown here.
        ContentIdentitiesA = Identities(0);
        ContentIdentitiesB = Identities(1);
        ContentIdentitiesC = Identities(2);
        ContentIdentitiesD = Identities(3);
        ContentIdentitiesE = Identities(4);
    }

    public ComparisonItem ComparisonItem { get; }

    public PathIdentity PathIdentity { get; }

    public List<ContentIdentityViewModel> ContentIdentitiesA { get; }

    public List<ContentIdentityViewModel> ContentIdentitiesB { get; }

    public List<ContentIdentityViewModel> ContentIdentitiesC { get; }

    public List<ContentIdentityViewModel> ContentIdentitiesD { get; }

    public List<ContentIdentityViewModel> ContentIdentitiesE { get; }

    public ContentRepartitionViewModel ContentRepartitionViewModel { get; }

    public ItemSynchronizationStatusViewModel ItemSynchronizationStatusViewModel { get; init; } = new();

    public List<SynchronizationActionViewModel> SynchronizationActions { get; }
}
