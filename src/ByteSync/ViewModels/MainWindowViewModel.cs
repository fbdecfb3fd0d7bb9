/*
 * Assembles the main window from child view models that arrive already built, and picks which main
 * area is shown. Home, session and lobby visibility all derive from one combined stream of the
 * current session and lobby profile. The header commands open settings, account, trusted network
 * and update panels in the flyout, and GoHomeCommand closes it.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Services.Lobbies;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.AccountDetails;
using ByteSync.ViewModels.Announcements;
using ByteSync.ViewModels.Headers;
using ByteSync.ViewModels.Home;
using ByteSync.ViewModels.Lobbies;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Profiles;
using ByteSync.ViewModels.Sessions;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync.ViewModels;

/// <summary>
/// The header, the announcements under it, the main area and the flyout layer over it.
/// </summary>
public class MainWindowViewModel : ViewModelBase
{
    public MainWindowViewModel(FlyoutContainerViewModel flyout, ConnectionStatusViewModel connectionStatus,
        AnnouncementViewModel announcement, HomeMainViewModel homeMain, ProfilesViewModel profiles,
        GeneralSettingsViewModel generalSettings, AccountDetailsViewModel accountDetails,
        TrustedNetworkViewModel trustedNetwork, UpdateDetailsViewModel updateDetails, SessionService sessionService,
        SessionMainViewModel sessionMain, LobbyService lobbyService, LobbyMainViewModel lobbyMain)
    {
        SessionMain = sessionMain;
        LobbyMain = lobbyMain;
        // WhenAnyValue emits the current value at once, so CombineLatest produces a pair and the
        // three flags are set from the start.
        var screens = sessionService.WhenAnyValue(s => s.Session)
            .CombineLatest(lobbyService.WhenAnyValue(l => l.Profile), (session, profile) => (session, profile));
        // A lobby profile wins over a session, so exactly one of the three flags is true. A
        // profile with a session open shows the lobby, a session alone shows the session, and
        // neither shows home.
        _isInSession = screens.Select(s => s.session != null && s.profile == null).ToProperty(this, vm => vm.IsInSession);
        _isInLobby = screens.Select(s => s.profile != null).ToProperty(this, vm => vm.IsInLobby);
        _isHomeVisible = screens.Select(s => s.session == null && s.profile == null).ToProperty(this, vm => vm.IsHomeVisible);

        Flyout = flyout;
        ConnectionStatus = connectionStatus;
        Announcement = announcement;
        HomeMain = homeMain;
        Profiles = profiles;
        GeneralSettings = generalSettings;
        UpdateDetails = updateDetails;
        AccountDetails = accountDetails;

        // Going home only closes the flyout. The main area still follows the session and profile.
        GoHomeCommand = ReactiveCommand.Create(flyout.Close);
        // Each panel is shown with a title key and its view model.
        OpenGeneralSettingsCommand = ReactiveCommand.Create(() => flyout.Show("Shell_GeneralSettings", generalSettings));
        OpenAccountCommand = ReactiveCommand.Create(() => flyout.Show("Shell_Account", accountDetails));
        OpenTrustedNetworkCommand = ReactiveCommand.Create(() => flyout.Show("Shell_TrustedNetwork", trustedNetwork));
        OpenUpdatesCommand = ReactiveCommand.Create(() => flyout.Show("Shell_Update", updateDetails));
    }

    /// <summary>
    /// Assigned in the constructor above through ToProperty; the properties read their current
    /// values.
    /// </summary>
    private readonly ObservableAsPropertyHelper<bool> _isInSession;
    private readonly ObservableAsPropertyHelper<bool> _isInLobby;
    private readonly ObservableAsPropertyHelper<bool> _isHomeVisible;

    public FlyoutContainerViewModel Flyout { get; }

    public SessionMainViewModel SessionMain { get; }

    public bool IsInSession => _isInSession.Value;

    public bool IsInLobby => _isInLobby.Value;

    public bool IsHomeVisible => _isHomeVisible.Value;

    public LobbyMainViewModel LobbyMain { get; }

    public ConnectionStatusViewModel ConnectionStatus { get; }

    public AnnouncementViewModel Announcement { get; }

    public HomeMainViewModel HomeMain { get; }

    public ProfilesViewModel Profiles { get; }

    public GeneralSettingsViewModel GeneralSettings { get; }

    public AccountDetailsViewModel AccountDetails { get; }

    public UpdateDetailsViewModel UpdateDetails { get; }

    public ReactiveCommand<Unit, Unit> GoHomeCommand { get; }

    public ReactiveCommand<Unit, Unit> OpenGeneralSettingsCommand { get; }

    public ReactiveCommand<Unit, Unit> OpenAccountCommand { get; }

    public ReactiveCommand<Unit, Unit> OpenTrustedNetworkCommand { get; }

    public ReactiveCommand<Unit, Unit> OpenUpdatesCommand { get; }
}
