/*
 * Composes the synchronization part of the session screen from three children built on the same
 * services: before start, main status and statistics. HasSynchronizationStarted lets the view
 * switch from the start area to status and statistics. A rating prompt opens when the
 * synchronization ends with the Success outcome, unless the settings say not to ask again.
 */
using System.Reactive.Linq;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.Services.Synchronizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Ratings;

namespace ByteSync.ViewModels.Sessions.Synchronizations;

/// <summary>
/// The synchronization part of the session screen: its start, then its status and statistics. After a
/// successful synchronization, asks for a rating unless the user said not to ask again.
/// </summary>
public class SynchronizationMainViewModel : ViewModelBase
{
    private readonly SynchronizationService _synchronizationService;

    public SynchronizationMainViewModel(SynchronizationService synchronizationService, SessionService sessionService,
        LocalizationService localizationService, ApplicationSettingsService settingsService, FlyoutContainerViewModel flyout)
    {
        _synchronizationService = synchronizationService;
        BeforeStartViewModel = new SynchronizationBeforeStartViewModel(synchronizationService, sessionService,
            localizationService, flyout);
        MainStatusViewModel = new SynchronizationMainStatusViewModel(synchronizationService, localizationService, flyout);
        StatisticsViewModel = new SynchronizationStatisticsViewModel(synchronizationService, localizationService);
        // Only the start flag lives here; the children raise their own properties.
        synchronizationService.Changed.Subscribe(_ => this.RaisePropertyChanged(nameof(HasSynchronizationStarted)));
        // DistinctUntilChanged means the prompt can only fire when IsEnded turns true, not on
        // later changes. The outcome and the setting are read at that moment.
        synchronizationService.Changed.Select(_ => synchronizationService.IsEnded).DistinctUntilChanged()
            .Where(isEnded => isEnded && MainStatusViewModel.Outcome == "Success" && !settingsService.Settings.DoNotAskRatingAgain)
            .Subscribe(_ => flyout.Show("RatingPrompt_Title", new RatingPromptViewModel(settingsService, localizationService, flyout)));
    }

    /// <summary>
    /// True as soon as the service holds a Start, even after the synchronization has ended.
    /// </summary>
    public bool HasSynchronizationStarted => _synchronizationService.Start != null;

    public SynchronizationBeforeStartViewModel BeforeStartViewModel { get; }

    public SynchronizationMainStatusViewModel MainStatusViewModel { get; }

    public SynchronizationStatisticsViewModel StatisticsViewModel { get; }
}
