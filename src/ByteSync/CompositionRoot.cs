/*
 * Builds the app's object graph by hand from one data folder. The settings service comes first,
 * then the services that take only it, then the session-level services in dependency order, and
 * last the view models that the main window view model gathers. One flyout container view model is
 * shared by every service and view model here that takes one. The services stay exposed as
 * properties, so App can apply the theme and start the connection after the window is shown.
 */
using ByteSync.Services.Actions;
using ByteSync.Services.Communications;
using ByteSync.Services.Configurations;
using ByteSync.Services.Inventories;
using ByteSync.Services.Lobbies;
using ByteSync.Services.Localizations;
using ByteSync.Services.Profiles;
using ByteSync.Services.Sessions;
using ByteSync.Services.Synchronizations;
using ByteSync.Services.Themes;
using ByteSync.Services.TrustedNetworks;
using ByteSync.Services.Updates;
using ByteSync.ViewModels;
using ByteSync.ViewModels.AccountDetails;
using ByteSync.ViewModels.Announcements;
using ByteSync.ViewModels.Headers;
using ByteSync.ViewModels.Home;
using ByteSync.ViewModels.Lobbies;
using ByteSync.ViewModels.Localizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Profiles;
using ByteSync.ViewModels.Sessions;
using ByteSync.ViewModels.Sessions.Comparisons.Results;
using ByteSync.ViewModels.Sessions.Managing;
using ByteSync.ViewModels.Sessions.Synchronizations;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync;

/// <summary>
/// Creates the app's services and view models, each receiving what it uses by constructor.
/// </summary>
public class CompositionRoot
{
    public CompositionRoot(string dataFolder)
    {
        // Every other service reads the settings, so this comes first. The order of the
        // assignments below follows the dependencies, because passing a property before it is
        // assigned would hand null to its consumer.
        SettingsService = new ApplicationSettingsService(dataFolder);
        LocalizationService = new LocalizationService(SettingsService);
        ThemeService = new ThemeService(SettingsService);
        ConnectionService = new ConnectionService(SettingsService);

        // A single instance is created and passed to the trust and profile services and to several
        // view models, so they all use the same flyout container.
        var flyout = new FlyoutContainerViewModel(LocalizationService);
        TrustService = new TrustService(SettingsService, ConnectionService, flyout);
        // Takes the trust service, so that must already exist. The inventory, action,
        // synchronization, profile and lobby services all take this session service.
        SessionService = new SessionService(ConnectionService, SettingsService, TrustService);
        InventoryService = new InventoryService(SessionService);
        ActionService = new ActionService(SessionService, LocalizationService);
        // Takes the inventory and action services, which is why both are created just before it.
        // Profile and lobby services in turn take it or its dependencies.
        SynchronizationService = new SynchronizationService(SessionService, InventoryService, ActionService, ConnectionService);
        ProfileService = new ProfileService(SettingsService, SessionService, ActionService, ConnectionService,
            LocalizationService, flyout);
        LobbyService = new LobbyService(ConnectionService, SessionService, InventoryService, ActionService,
            SynchronizationService, TrustService);
        // The local client id is read once from the settings and handed to the profiles and lobby
        // view models.
        var clientId = SettingsService.Settings.ClientId;
        var generalSettings = new GeneralSettingsViewModel(new SelectLocaleViewModel(LocalizationService),
            ThemeService, SettingsService);

        // The usage statistics view model is created inline and owned by the account details view
        // model.
        var accountDetails = new AccountDetailsViewModel(ConnectionService, SessionService,
            new UsageStatisticsViewModel(LocalizationService));
        var homeMain = new HomeMainViewModel(new CreateCloudSessionViewModel(SessionService),
            new JoinCloudSessionViewModel(SessionService, LocalizationService));
        // The session screen is assembled from its sub view models: settings editing, comparison
        // results and synchronization. The comparison results view model receives nearly every
        // service, including the shared flyout.
        var sessionMain = new SessionMainViewModel(SessionService, LocalizationService, flyout,
            new SessionSettingsEditViewModel(SessionService, LocalizationService), InventoryService,
            new ComparisonResultViewModel(InventoryService, SessionService, LocalizationService, SettingsService,
                ActionService, flyout, SynchronizationService),
            new SynchronizationMainViewModel(SynchronizationService, SessionService, LocalizationService, SettingsService, flyout),
            ProfileService);
        var updateDetails = new UpdateDetailsViewModel(ConnectionService, new UpdateService(SettingsService),
            LocalizationService);

        // Receives the shared flyout, the home, profiles, general settings, account, trusted
        // network, update and lobby view models, plus the session and lobby services themselves.
        MainWindowViewModel = new MainWindowViewModel(flyout,
            new ConnectionStatusViewModel(ConnectionService, LocalizationService),
            new AnnouncementViewModel(ConnectionService, SettingsService, LocalizationService),
            homeMain, new ProfilesViewModel(ProfileService, LobbyService, LocalizationService, flyout, clientId), generalSettings, accountDetails,
            new TrustedNetworkViewModel(TrustService, LocalizationService), updateDetails, SessionService, sessionMain,
            LobbyService, new LobbyMainViewModel(LobbyService, SessionService, ActionService, LocalizationService, clientId));
    }

    public ApplicationSettingsService SettingsService { get; }

    public LocalizationService LocalizationService { get; }

    public ThemeService ThemeService { get; }

    public ConnectionService ConnectionService { get; }

    public SessionService SessionService { get; }

    public TrustService TrustService { get; }

    public InventoryService InventoryService { get; }

    public ActionService ActionService { get; }

    public SynchronizationService SynchronizationService { get; }

    public ProfileService ProfileService { get; }

    public LobbyService LobbyService { get; }

    public MainWindowViewModel MainWindowViewModel { get; }
}
