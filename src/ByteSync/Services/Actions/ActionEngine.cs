/*
 * Evaluates synchronization rules against comparison items and checks actions before they are
 * accepted. Part finds an inventory part such as A1 through its first letter in the item's
 * per-letter lists. Matches first requires the rule's file system type, then all or any of its
 * conditions, each tested by Holds. Validate tries its refusal cases in order and returns the
 * first text key that applies. ActionsOf lists an item's targeted actions before those of the
 * rules it matches.
 */
using System.Text.RegularExpressions;
using ByteSync.Business.Actions;
using ByteSync.Business.Inventories;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Comparisons;

namespace ByteSync.Services.Actions;

/// <summary>
/// Which actions the rules and targeted actions give an item, and which targeted actions an item refuses.
/// </summary>
public static class ActionEngine
{
    /// <summary>
    /// The first character of the part is the inventory letter. For example, A2 is looked for in
    /// ItemsByLetter["A"] as the entry whose Part is A2. A null part, an absent letter or no such
    /// entry gives null.
    /// </summary>
    public static InventoryItem? Part(ComparisonItem item, string? part) =>
        part == null ? null : item.ItemsByLetter.GetValueOrDefault(part[..1])?.FirstOrDefault(i => i.Part == part);

    public static bool Matches(SynchronizationRule rule, ComparisonItem item)
    {
        if (rule.FileSystemType != item.Type)
        {
            return false;
        }

        // With an empty condition list, All mode matches every item of the rule's type and Any
        // mode matches none, as Enumerable.All and Any do on an empty sequence.
        return rule.ConditionMode == ConditionModes.All
            ? rule.Conditions.All(c => Holds(c, item))
            : rule.Conditions.Any(c => Holds(c, item));
    }

    public static bool Holds(AtomicCondition condition, ComparisonItem item)
    {
        var source = Part(item, condition.Source);
        var destination = Part(item, condition.Destination);
        if (condition.Element == ComparisonElements.Presence)
        {
            // The source must exist, and the destination's existence must agree with the operator:
            // ExistsOn wants it present, and any other operator wants it absent. Example: an item
            // on A1 but not on B1 with NotExistsOn gives true.
            return source != null && (destination != null) == (condition.Operator == ConditionOperators.ExistsOn);
        }

        if (condition.Element == ComparisonElements.Name)
        {
            // Tests the last '/' segment of the key against the pattern turned into an anchored,
            // case-insensitive regex, where an escaped * becomes .* and ? becomes one character.
            // For example, *.TXT matches notes.txt. Equals wants a match and any other operator
            // wants none.
            var isMatch = Regex.IsMatch(item.Key.Split('/')[^1],
                "^" + Regex.Escape(condition.NamePattern ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$",
                RegexOptions.IgnoreCase);
            return isMatch == (condition.Operator == ConditionOperators.Equals);
        }

        // The remaining elements need the source, and also the destination when one is named. A
        // missing one makes the condition false whatever the operator, NotEquals included.
        if (source == null || (condition.Destination != null && destination == null))
        {
            return false;
        }

        // Compares the source's value with the destination's, or with the condition's fixed date
        // or size when Destination is null. Only the sign of the result is used below.
        int Compare<T>(Func<InventoryItem, T> value, T? fixedValue) where T : struct, IComparable<T> =>
            value(source).CompareTo(destination == null ? fixedValue!.Value : value(destination));

        // Content gives 0 when size and hash are both equal and 1 otherwise, so for different
        // content the greater-than operators hold and the less-than ones don't. The default arm
        // covers Size, since Presence and Name returned above.
        var comparison = condition.Element switch
        {
            ComparisonElements.Content => source.Size == destination!.Size && source.Hash == destination.Hash ? 0 : 1,
            ComparisonElements.LastWriteTime => Compare(i => i.LastWriteTimeUtc, condition.Date),
            _ => Compare(i => i.Size, condition.Size)
        };

        // IsDateAfter and IsSizeGreaterThan want a positive comparison. The remaining operators
        // that reach here (IsDateBefore, IsSizeLessThan, ExistsOn, NotExistsOn) want a negative
        // one. Example: source 200 bytes, fixed Size 100, IsSizeGreaterThan gives
        // 200.CompareTo(100) > 0, so true.
        return condition.Operator switch
        {
            ConditionOperators.Equals => comparison == 0,
            ConditionOperators.NotEquals => comparison != 0,
            ConditionOperators.IsDateAfter or ConditionOperators.IsSizeGreaterThan => comparison > 0,
            _ => comparison < 0
        };
    }

    /// <summary>
    /// The key of the ValidationFailure text that says why the item refuses the action, or null.
    /// </summary>
    public static string? Validate(AtomicAction action, ComparisonItem item, IEnumerable<AtomicAction> otherActions)
    {
        // Both parts are looked up before the switch; a null Source or Destination gives null
        // here, and the cases below rely on that.
        var source = Part(item, action.Source);
        var destination = Part(item, action.Destination);
        var isCopy = action.Operator is ActionOperatorTypes.Copy or ActionOperatorTypes.CopyContent or ActionOperatorTypes.CopyDate;
        // Cases are tried top to bottom and the first match wins, so reordering changes which key
        // the user sees. Contains uses record equality, so an action with the same operator,
        // source and destination is a duplicate before anything else. Delete and Create are
        // checked before the copy cases. Example: a Copy onto a directory item is refused for the
        // directory before its source is looked at.
        return action switch
        {
            _ when otherActions.Contains(action) => "ValidationFailure_DuplicateActionNotAllowed",
            { Operator: ActionOperatorTypes.Delete, Source: not null } => "ValidationFailure_SourceNotAllowedForDeleteOperation",
            { Operator: ActionOperatorTypes.Delete } when destination == null => "ValidationFailure_TargetRequiredForSynchronizeDateOrDelete",
            { Operator: ActionOperatorTypes.Create } when item.Type == FileSystemTypes.File => "ValidationFailure_CreateOperationOnFileNotAllowed",
            { Operator: ActionOperatorTypes.Create } when destination != null => "ValidationFailure_TargetAlreadyExistsForCreateOperation",
            _ when isCopy && item.Type == FileSystemTypes.Directory => "ValidationFailure_SynchronizeOperationOnDirectoryNotAllowed",
            _ when isCopy && source == null => "ValidationFailure_SourceMissing",
            _ when isCopy && source!.Error != null => "ValidationFailure_SourceHasAnalysisError",
            { Operator: ActionOperatorTypes.CopyDate } when destination == null => "ValidationFailure_TargetRequiredForSynchronizeDateOrDelete",
            { Operator: ActionOperatorTypes.CopyContent } when destination?.Hash != null && destination.Hash == source!.Hash
                => "ValidationFailure_NothingToCopyContentIdentical",
            { Operator: ActionOperatorTypes.Copy } when destination?.Hash != null && destination.Hash == source!.Hash
                                                        && destination.LastWriteTimeUtc == source.LastWriteTimeUtc
                => "ValidationFailure_NothingToCopyContentAndDateIdentical",
            _ => null
        };
    }

    /// <summary>
    /// The item's actions: its targeted actions, then those of the rules it matches.
    /// </summary>
    public static List<(AtomicAction Action, TargetedAction? Targeted)> ActionsOf(ComparisonItem item, SessionActions actions) =>
        actions.TargetedActions.Where(t => t.Key == item.Key && t.Type == item.Type)
            .Select(t => (t.Action, (TargetedAction?)t))
            .Concat(actions.Rules.Where(r => Matches(r, item)).SelectMany(r => r.Actions.Select(a => (a, (TargetedAction?)null))))
            .ToList();
}
