namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

/// <summary>
/// Whether the item's synchronization actions are done or failed.
/// </summary>
public class ItemSynchronizationStatusViewModel : ViewModelBase
{
    public bool ShowSyncSuccessStatus { get; init; }

    public bool ShowSyncErrorStatus { get; init; }
}
