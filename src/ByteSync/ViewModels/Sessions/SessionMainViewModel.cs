/*
 * Drives the session screen. It shows the session id and password and the members' data nodes, and
 * offers start-inventory, create-profile and quit commands. The inventory status children are
 * built here from the injected services, while the settings, comparison and synchronization
 * children are passed in. The handlers on the inventory and session Changed streams carry no data:
 * they only raise property changes, so bindings re-read the computed properties from the services.
 * Starting the inventory and creating a profile are only enabled for the session's creator.
 */
using System.Reactive;
using System.Reactive.Linq;
using Avalonia.Controls;
using ByteSync.Business;
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;
using ByteSync.Services.Profiles;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Sessions.Comparisons.Results;
using ByteSync.ViewModels.Sessions.DataNodes;
using ByteSync.ViewModels.Sessions.Inventories;
using ByteSync.ViewModels.Sessions.Managing;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.ViewModels.Sessions;

/// <summary>
/// The session screen: the id and password to share, the members' data nodes, the settings.
/// </summary>
public class SessionMainViewModel : ViewModelBase
{
    /// <summary>
    /// Kept so the computed properties read the live session and inventory state each time they are
    /// read.
    /// </summary>
    private readonly SessionService _sessionService;
    private readonly InventoryService _inventoryService;

    public SessionMainViewModel(SessionService sessionService, LocalizationService localizationService,
        FlyoutContainerViewModel flyout, SessionSettingsEditViewModel sessionSettingsEdit, InventoryService inventoryService,
        ComparisonResultViewModel comparisonResult, SynchronizationMainViewModel synchronizationMain, ProfileService profileService)
    {
        SynchronizationMain = synchronizationMain;
        ComparisonResult = comparisonResult;
        _sessionService = sessionService;
        _inventoryService = inventoryService;
        SessionSettingsEdit = sessionSettingsEdit;
        // These three inventory child view models are created here with the same services, not
        // injected.
        InventoryGlobalStatus = new InventoryGlobalStatusViewModel(inventoryService, localizationService, flyout);
        InventoryLocalStatus = new InventoryLocalStatusViewModel(inventoryService, localizationService);
        InventoryLocalIdentification = new InventoryLocalIdentificationViewModel(inventoryService, localizationService);
        // The notification carries nothing; only the two properties that depend on IsStarted are
        // raised again.
        inventoryService.Changed.Subscribe(_ =>
        {
            this.RaisePropertyChanged(nameof(IsInventoryStarted));
            this.RaisePropertyChanged(nameof(CanStartInventory));
        });
        StartInventoryCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var error = await inventoryService.StartAsync();
            // A null error clears the message. Otherwise the error is used as a localization key,
            // and the template it yields gets InventoryService.MaxDataNodes as its {0} argument.
            StartInventoryError = error == null ? null : string.Format(localizationService[error], InventoryService.MaxDataNodes);
            // StartInventoryError's setter does not notify, so the change is raised here by hand.
            this.RaisePropertyChanged(nameof(StartInventoryError));
        });

        // The nodes are made anew on a change of culture too, so that their header and status follow it.
        var cultureChanged = localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default);
        // WhenAnyValue emits the current culture on subscription, so this handler also runs once
        // at construction and fills DataNodes before any session change.
        sessionService.Changed.Merge(cultureChanged).Subscribe(_ =>
        {
            // The whole list is rebuilt with new DataNodeViewModel instances on every change; it
            // is never patched.
            DataNodes = sessionService.DataNodes
                .Select(node => new DataNodeViewModel(node, sessionService, localizationService))
                .ToList();
            this.RaisePropertyChanged(nameof(DataNodes));
            // Id, password and the creator-only flags come from Session, which may have been
            // replaced or become null.
            this.RaisePropertyChanged(nameof(SessionId));
            this.RaisePropertyChanged(nameof(SessionPassword));
            this.RaisePropertyChanged(nameof(CanStartInventory));
            this.RaisePropertyChanged(nameof(CanCreateProfile));
        });

        CreateProfileCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // The TextBox is placed in the message box as its content, and its Text is read once
            // the box returns.
            var name = new TextBox { Watermark = localizationService["ProfilesView_Name"] };
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel("Shell_CreateCloudSessionProfile", null,
                MessageBoxResult.OK, MessageBoxResult.Cancel) { MessageContent = name });
            // Cancel, or a name that is empty or only whitespace, creates nothing; the name is
            // trimmed first.
            if (answer == MessageBoxResult.OK && !string.IsNullOrWhiteSpace(name.Text))
            {
                await profileService.CreateAsync(name.Text.Trim());
            }
        });

        QuitSessionCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // Session! assumes a session exists when quitting. kind picks the title and message
            // keys, so the creator and the other members get different texts.
            var kind = sessionService.Session!.IsCreator ? "QuitCloudActivated" : "QuitNonActivated";
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel($"SessionQuitChecker_{kind}_Title",
                localizationService[$"SessionQuitChecker_{kind}_Message"], MessageBoxResult.Yes, MessageBoxResult.No));
            if (answer == MessageBoxResult.Yes)
            {
                await sessionService.QuitAsync();
            }
        });
    }

    /// <summary>
    /// Null while there is no session.
    /// </summary>
    public string? SessionId => _sessionService.Session?.SessionId;

    public string? SessionPassword => _sessionService.Session?.Password;

    /// <summary>
    /// Starts empty so bindings never see null before the first rebuild.
    /// </summary>
    public List<DataNodeViewModel> DataNodes { get; private set; } = [];

    public SessionSettingsEditViewModel SessionSettingsEdit { get; }

    public ReactiveCommand<Unit, Unit> QuitSessionCommand { get; }

    /// <summary>
    /// False when there is no session, because null == true is false.
    /// </summary>
    public bool CanCreateProfile => _sessionService.Session?.IsCreator == true;

    public ReactiveCommand<Unit, Unit> CreateProfileCommand { get; }

    /// <summary>
    /// Needs a session whose user is the creator and an inventory that has not started yet.
    /// </summary>
    public bool CanStartInventory => _sessionService.Session?.IsCreator == true && !_inventoryService.IsStarted;

    public bool IsInventoryStarted => _inventoryService.IsStarted;

    /// <summary>
    /// Null after a successful start; otherwise holds the formatted error from the last attempt.
    /// </summary>
    public string? StartInventoryError { get; private set; }

    public ReactiveCommand<Unit, Unit> StartInventoryCommand { get; }

    public InventoryGlobalStatusViewModel InventoryGlobalStatus { get; }

    public ComparisonResultViewModel ComparisonResult { get; }

    public SynchronizationMainViewModel SynchronizationMain { get; }

    public InventoryLocalStatusViewModel InventoryLocalStatus { get; }

    public InventoryLocalIdentificationViewModel InventoryLocalIdentification { get; }
}
