namespace ByteSync.Common.Business.Synchronizations;

/// <summary>
/// What a synchronization action does to its destination.
/// </summary>
public enum ActionOperatorTypes
{
    DoNothing,
    Copy,
    CopyContent,
    CopyDate,
    Create,
    Delete
}
