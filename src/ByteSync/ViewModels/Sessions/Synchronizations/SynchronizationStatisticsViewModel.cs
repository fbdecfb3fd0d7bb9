/*
 * Computes the synchronization's figures by summing each member's SynchronizationProgress from the
 * service: counts, times, volumes and ratios. Nothing is stored; each property is recomputed on
 * read. All of them are raised again on service changes, on culture changes, and once a second
 * while the synchronization runs.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Business.Synchronizations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Synchronizations;

namespace ByteSync.ViewModels.Sessions.Synchronizations;

/// <summary>
/// The synchronization's figures over all members, from what each one handled and really moved; the
/// times follow the clock while it runs.
/// </summary>
public class SynchronizationStatisticsViewModel : ViewModelBase
{
    private readonly SynchronizationService _synchronizationService;
    private readonly LocalizationService _localizationService;

    public SynchronizationStatisticsViewModel(SynchronizationService synchronizationService, LocalizationService localizationService)
    {
        _synchronizationService = synchronizationService;
        _localizationService = localizationService;
        // The one-second timer always ticks, but ticks only pass while started and not ended, on
        // the UI scheduler. This keeps elapsed and remaining time moving.
        synchronizationService.Changed
            .Merge(localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default))
            .Merge(Observable.Interval(TimeSpan.FromSeconds(1)).ObserveOn(RxApp.MainThreadScheduler)
                .Where(_ => synchronizationService.Start != null && !synchronizationService.IsEnded).Select(_ => Unit.Default))
            .Subscribe(_ => this.RaisePropertyChanged(string.Empty));
    }

    private ICollection<SynchronizationProgress> Progresses => _synchronizationService.Progresses.Values;

    /// <summary>
    /// Once ended, the end is the latest EndDateTime among the members' progresses; before that it
    /// is null.
    /// </summary>
    private DateTime? EndDateTime => _synchronizationService.IsEnded ? Progresses.Max(p => p.EndDateTime) : null;

    public DateTime? StartDateTime => _synchronizationService.Start?.StartDateTime;

    /// <summary>
    /// Uses now while running and rounds to whole seconds; for example, 90.4 s after the start
    /// gives 90 s.
    /// </summary>
    public TimeSpan? ElapsedTime => StartDateTime == null
        ? null
        : TimeSpan.FromSeconds(Math.Round(((EndDateTime ?? DateTime.Now) - StartDateTime.Value).TotalSeconds));

    /// <summary>
    /// The elapsed time per handled action, times the actions left.
    /// </summary>
    public TimeSpan? RemainingTime => EndDateTime != null ? TimeSpan.Zero
        : HandledActions == 0 ? null
        : TimeSpan.FromSeconds(Math.Round(ElapsedTime!.Value.TotalSeconds * (TreatableActions - HandledActions) / HandledActions));

    /// <summary>
    /// The label says End after the end and Estimated end before it.
    /// </summary>
    public string EstimatedEndDateTimeLabel =>
        _localizationService[EndDateTime != null ? "SynchronizationMain_End" : "SynchronizationMain_EstimatedEnd"];

    /// <summary>
    /// After the end this is the real end. Before it, it is now plus RemainingTime, which is null
    /// while nothing is handled. For example, 60 s elapsed with 20 of 100 handled gives 60 × 80 /
    /// 20 = 240 s, so now + 4 min.
    /// </summary>
    public DateTime? EstimatedEndDateTime => EndDateTime ?? DateTime.Now + RemainingTime;

    /// <summary>
    /// Failed actions count as handled, like successes.
    /// </summary>
    public int HandledActions => Successes + Errors;

    /// <summary>
    /// Zero before the start.
    /// </summary>
    public int TreatableActions => _synchronizationService.Start?.Actions.Count ?? 0;

    public int Successes => Progresses.Sum(p => p.DoneActionIds.Count);

    public int Errors => Progresses.Sum(p => p.FailedActionIds.Count);

    public bool HasErrors => Errors > 0;

    public long SynchronizedVolume => Progresses.Sum(p => p.SynchronizedVolume);

    public long ActualUploadedVolume => Progresses.Sum(p => p.UploadedVolume);

    public long ActualDownloadedVolume => Progresses.Sum(p => p.DownloadedVolume);

    public long LocalCopyTransferredVolume => Progresses.Sum(p => p.LocalCopyVolume);

    /// <summary>
    /// Upload plus local copy; the downloaded volume is left out.
    /// </summary>
    private long TransferredVolume => ActualUploadedVolume + LocalCopyTransferredVolume;

    /// <summary>
    /// How many bytes were synchronized per byte moved.
    /// </summary>
    public double? TransferEfficiency => TransferredVolume == 0 ? null : (double)SynchronizedVolume / TransferredVolume;

    /// <summary>
    /// For example, 1000 bytes synchronized with 250 moved gives 0.75 here and an efficiency of 4.
    /// This value is negative when more is moved than synchronized.
    /// </summary>
    public double? DataReduction => SynchronizedVolume == 0 ? null : 1 - (double)TransferredVolume / SynchronizedVolume;
}
