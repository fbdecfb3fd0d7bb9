/*
 * Builds the confirmation flyout from a list of synchronization actions. It shows the total action
 * count, the total size of the actions that need content, and one summary per destination, ordered
 * by destination key. Each summary counts creations, content copies, date copies and deletions
 * with singular or plural localized texts. Confirm closes the flyout and starts the
 * synchronization with the same list; Cancel only closes it.
 */
using System.Globalization;
using System.Reactive;
using ByteSync.Business.Synchronizations;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Converters;
using ByteSync.Services.Localizations;
using ByteSync.Services.Synchronizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Synchronizations;

/// <summary>
/// What one destination part will get: how many creations, content and date copies, deletions.
/// </summary>
public class DestinationSummaryViewModel
{
    /// <summary>
    /// Receives only the actions of one destination, grouped by the caller.
    /// </summary>
    public DestinationSummaryViewModel(string headerText, List<SynchronizationAction> actions, LocalizationService localizationService)
    {
        // Counts the actions whose operator is in operators. Zero gives null, which hides the line
        // through the matching Has flag. One uses the _One key and more use the _Many key; for
        // example, 3 Copy and 1 CopyContent give 4 with
        // SynchronizationConfirmation_SyncContentCount_Many.
        string? Count(string name, params ActionOperatorTypes[] operators)
        {
            var count = actions.Count(a => operators.Contains(a.Operator));
            return count == 0
                ? null
                : string.Format(localizationService[$"SynchronizationConfirmation_{name}Count_{(count == 1 ? "One" : "Many")}"], count);
        }

        HeaderText = headerText;
        CreateCountText = Count("Create", ActionOperatorTypes.Create);
        // Copy and CopyContent both count as content synchronization.
        SyncContentCountText = Count("SyncContent", ActionOperatorTypes.Copy, ActionOperatorTypes.CopyContent);
        SyncDateCountText = Count("SyncDate", ActionOperatorTypes.CopyDate);
        DeleteCountText = Count("Delete", ActionOperatorTypes.Delete);
    }

    public string HeaderText { get; }

    public string? CreateCountText { get; }

    public string? SyncContentCountText { get; }

    public string? SyncDateCountText { get; }

    public string? DeleteCountText { get; }

    /// <summary>
    /// Each flag is true exactly when its count text exists, so when the count is non-zero.
    /// </summary>
    public bool HasCreateActions => CreateCountText != null;

    public bool HasSyncContentActions => SyncContentCountText != null;

    public bool HasSyncDateActions => SyncDateCountText != null;

    public bool HasDeleteActions => DeleteCountText != null;
}

/// <summary>
/// Asks the creator to confirm the synchronization's actions, by destination, before starting it.
/// </summary>
public class SynchronizationConfirmationViewModel : ViewModelBase
{
    public SynchronizationConfirmationViewModel(List<SynchronizationAction> actions, SynchronizationService synchronizationService,
        LocalizationService localizationService, FlyoutContainerViewModel flyout)
    {
        // Only a count of 1 uses the _One key; zero uses _Many.
        TotalActionsText = string.Format(
            localizationService[$"SynchronizationConfirmation_TotalActions_{(actions.Count == 1 ? "One" : "Many")}"], actions.Count);
        // Only the sizes of actions with NeedsContent are summed. The sum goes through
        // FormatKbSizeConverter in the current culture to get its display text.
        TotalDataSizeText = string.Format(localizationService["SynchronizationConfirmation_TotalSize"],
            new FormatKbSizeConverter().Convert(actions.Where(a => a.NeedsContent).Sum(a => a.Size), typeof(string), null,
                CultureInfo.CurrentCulture));
        // Actions are grouped by destination and sorted by key. Each header is the localized
        // prefix, the destination key and the owner's machine name in parentheses.
        DestinationSummaryViewModels = actions.GroupBy(a => a.Destination).OrderBy(g => g.Key)
            .Select(g => new DestinationSummaryViewModel(
                $"{localizationService["SynchronizationConfirmation_ToDestination"]} {g.Key} ({synchronizationService.Owner(g.Key).MachineName})",
                g.ToList(), localizationService))
            .ToList();
        ConfirmCommand = ReactiveCommand.CreateFromTask(() =>
        {
            // The flyout is closed before StartAsync is called. The command's task is the start
            // task itself.
            flyout.Close();
            return synchronizationService.StartAsync(actions);
        });
        CancelCommand = ReactiveCommand.Create(flyout.Close);
    }

    public string TotalActionsText { get; }

    public string TotalDataSizeText { get; }

    public List<DestinationSummaryViewModel> DestinationSummaryViewModels { get; }

    public ReactiveCommand<Unit, Unit> ConfirmCommand { get; }

    public ReactiveCommand<Unit, Unit> CancelCommand { get; }
}
