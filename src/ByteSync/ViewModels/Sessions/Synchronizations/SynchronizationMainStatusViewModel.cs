/*
 * Reduces the synchronization service's state to one outcome string, Running, Cancelled, Error or
 * Success. That string then chooses the main icon, its brush and the localized status line. An
 * abort request is checked before failed actions, so an aborted run that had failures still reads
 * Cancelled. All properties are raised again on each service change and each culture change. The
 * abort command asks for confirmation first.
 */
using System.Reactive;
using System.Reactive.Linq;
using Avalonia.Media;
using ByteSync.Business;
using ByteSync.Services.Localizations;
using ByteSync.Services.Synchronizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Sessions.Inventories;

namespace ByteSync.ViewModels.Sessions.Synchronizations;

/// <summary>
/// The synchronization's state over all members, and its abort.
/// </summary>
public class SynchronizationMainStatusViewModel : ViewModelBase
{
    private readonly SynchronizationService _synchronizationService;
    private readonly LocalizationService _localizationService;

    public SynchronizationMainStatusViewModel(SynchronizationService synchronizationService,
        LocalizationService localizationService, FlyoutContainerViewModel flyout)
    {
        _synchronizationService = synchronizationService;
        _localizationService = localizationService;
        // One subscription refreshes every property, both for service changes and for a new
        // culture, so the status text is relocalized.
        synchronizationService.Changed
            .Merge(localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default))
            .Subscribe(_ => this.RaisePropertyChanged(string.Empty));
        // AbortAsync is only called after a Yes answer.
        AbortSynchronizationCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel("SynchronizationMain_AbortSynchronization_Title",
                localizationService["SynchronizationMain_AbortSynchronization_Message"], MessageBoxResult.Yes, MessageBoxResult.No));
            if (answer == MessageBoxResult.Yes)
            {
                await synchronizationService.AbortAsync();
            }
        });
    }

    /// <summary>
    /// Running, Cancelled (aborted), Error (an action failed) or Success.
    /// </summary>
    public string Outcome => !_synchronizationService.IsEnded ? "Running"
        : _synchronizationService.IsAbortRequested ? "Cancelled"
        : _synchronizationService.Progresses.Values.Any(p => p.FailedActionIds.Count > 0) ? "Error"
        : "Success";

    /// <summary>
    /// Outcome reads Running even before any start, because IsEnded is false then; this flag also
    /// requires a Start.
    /// </summary>
    public bool IsSynchronizationRunning => _synchronizationService.Start != null && !_synchronizationService.IsEnded;

    public bool IsMainProgressRingVisible => IsSynchronizationRunning;

    /// <summary>
    /// Shown once ended, whatever the outcome.
    /// </summary>
    public bool IsMainCheckVisible => _synchronizationService.IsEnded;

    /// <summary>
    /// Icon and brush reuse the inventory status helpers, keyed by the same outcome strings.
    /// </summary>
    public string MainIcon => InventoryStatusViewModelBase.Icon(Outcome);

    public IBrush MainIconBrush => InventoryStatusViewModelBase.Brush(Outcome);

    /// <summary>
    /// While still Running, a pending abort request shows its own text until the service reports
    /// the end.
    /// </summary>
    public string MainStatus => _localizationService[Outcome switch
    {
        "Running" when _synchronizationService.IsAbortRequested => "SynchronizationMain_SynchronizationAbortRequested",
        "Running" => "SynchronizationMain_SynchronizationRunning",
        "Cancelled" => "SynchronizationMain_SynchronizationAborted",
        "Error" => "SynchronizationMain_SynchronizationError",
        _ => "SynchronizationMain_SynchronizationDone"
    }];

    public ReactiveCommand<Unit, Unit> AbortSynchronizationCommand { get; }
}
