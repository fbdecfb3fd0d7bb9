using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;

namespace ByteSync.Business.Actions;

public enum ComparisonElements
{
    Content,
    LastWriteTime,
    Size,
    Presence,
    Name
}

public enum ConditionOperators
{
    Equals,
    NotEquals,
    IsDateAfter,
    IsDateBefore,
    IsSizeGreaterThan,
    IsSizeLessThan,
    ExistsOn,
    NotExistsOn
}

public enum ConditionModes
{
    All,
    Any
}

/// <summary>
/// Compares an element of an inventory part (Source, such as A1) with the same element of another part
/// (Destination), or with a date, a size in bytes or a name pattern (* and ?) when Destination is null.
/// </summary>
public record AtomicCondition(string Source, ComparisonElements Element, ConditionOperators Operator, string? Destination,
    DateTime? Date = null, long? Size = null, string? NamePattern = null);

/// <summary>
/// What an action does to the Destination part, from the Source part where it copies.
/// </summary>
public record AtomicAction(ActionOperatorTypes Operator, string? Source, string? Destination);

public record SynchronizationRule(FileSystemTypes FileSystemType, ConditionModes ConditionMode,
    List<AtomicCondition> Conditions, List<AtomicAction> Actions);

/// <summary>
/// An action set by hand on one item.
/// </summary>
public record TargetedAction(string Key, FileSystemTypes Type, AtomicAction Action);

/// <summary>
/// The creator's rules and targeted actions, shared with every member.
/// </summary>
public record SessionActions(List<SynchronizationRule> Rules, List<TargetedAction> TargetedActions);
