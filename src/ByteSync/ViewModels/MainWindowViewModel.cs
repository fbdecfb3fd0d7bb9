using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.AccountDetails;
using ByteSync.ViewModels.Announcements;
using ByteSync.ViewModels.Headers;
using ByteSync.ViewModels.Home;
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
        SessionMainViewModel sessionMain)
    {
        SessionMain = sessionMain;
        _isInSession = sessionService.WhenAnyValue(s => s.Session).Select(session => session != null)
            .ToProperty(this, vm => vm.IsInSession);

        Flyout = flyout;
        ConnectionStatus = connectionStatus;
        Announcement = announcement;
        HomeMain = homeMain;
        Profiles = profiles;
        GeneralSettings = generalSettings;
        UpdateDetails = updateDetails;
        AccountDetails = accountDetails;

        GoHomeCommand = ReactiveCommand.Create(flyout.Close);
        OpenGeneralSettingsCommand = ReactiveCommand.Create(() => flyout.Show("Shell_GeneralSettings", generalSettings));
        OpenAccountCommand = ReactiveCommand.Create(() => flyout.Show("Shell_Account", accountDetails));
        OpenTrustedNetworkCommand = ReactiveCommand.Create(() => flyout.Show("Shell_TrustedNetwork", trustedNetwork));
        OpenUpdatesCommand = ReactiveCommand.Create(() => flyout.Show("Shell_Update", updateDetails));
    }

    private readonly ObservableAsPropertyHelper<bool> _isInSession;

    public FlyoutContainerViewModel Flyout { get; }

    public SessionMainViewModel SessionMain { get; }

    public bool IsInSession => _isInSession.Value;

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
