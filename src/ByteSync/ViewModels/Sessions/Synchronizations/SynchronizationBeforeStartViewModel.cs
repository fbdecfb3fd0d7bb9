/*
 * Fills the area shown before a synchronization starts. The creator gets a start command, and the
 * other members get a waiting message naming the first entry of the session's Members. The start
 * command builds the action list from the synchronization service. With no actions it sets a
 * localized warning; otherwise it opens the confirmation flyout with those actions. Every session
 * change raises all properties again.
 */
using System.Reactive;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.Services.Synchronizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Synchronizations;

/// <summary>
/// Before the synchronization: the creator starts it after a confirmation, the others wait for the creator.
/// </summary>
public class SynchronizationBeforeStartViewModel : ViewModelBase
{
    private readonly SessionService _sessionService;
    private readonly LocalizationService _localizationService;

    public SynchronizationBeforeStartViewModel(SynchronizationService synchronizationService, SessionService sessionService,
        LocalizationService localizationService, FlyoutContainerViewModel flyout)
    {
        _sessionService = sessionService;
        _localizationService = localizationService;
        sessionService.Changed.Subscribe(_ =>
        {
            // The error is kept while a session exists and cleared once the session becomes null.
            StartSynchronizationError = sessionService.Session == null ? null : StartSynchronizationError;
            // An empty property name tells bindings that every property may have changed.
            this.RaisePropertyChanged(string.Empty);
        });
        StartSynchronizationCommand = ReactiveCommand.Create(() =>
        {
            var actions = synchronizationService.BuildActions();
            // Zero actions sets the warning; any action clears a warning left by an earlier
            // attempt.
            StartSynchronizationError = actions.Count == 0 ? localizationService["SynchronizationMain_NoActionWarning"] : null;
            this.RaisePropertyChanged(nameof(StartSynchronizationError));
            // The confirmation flyout gets the same action list that was just counted.
            if (actions.Count > 0)
            {
                flyout.Show("SynchronizationConfirmation_Title",
                    new SynchronizationConfirmationViewModel(actions, synchronizationService, localizationService, flyout));
            }
        });
    }

    public bool ShowStartSynchronizationObservable => _sessionService.Session?.IsCreator == true;

    /// <summary>
    /// With no session both flags are false, because null == false is also false.
    /// </summary>
    public bool ShowWaitingForSynchronizationStartObservable => _sessionService.Session?.IsCreator == false;

    /// <summary>
    /// Null while Members is empty; otherwise the template gets Members[0].MachineName as its
    /// argument.
    /// </summary>
    public string? WaitingForSynchronizationStartMessage => _sessionService.Members.Count == 0
        ? null
        : string.Format(_localizationService["SynchronizationMain_WaitingForClientATemplate"], _sessionService.Members[0].MachineName);

    public string? StartSynchronizationError { get; private set; }

    public ReactiveCommand<Unit, Unit> StartSynchronizationCommand { get; }
}
