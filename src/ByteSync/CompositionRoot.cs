using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Themes;
using ByteSync.ViewModels;
using ByteSync.ViewModels.AccountDetails;
using ByteSync.ViewModels.Announcements;
using ByteSync.ViewModels.Headers;
using ByteSync.ViewModels.Home;
using ByteSync.ViewModels.Localizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Profiles;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync;

/// <summary>
/// Creates the app's services and view models, each receiving what it uses by constructor.
/// </summary>
public class CompositionRoot
{
    public CompositionRoot(string dataFolder)
    {
        SettingsService = new ApplicationSettingsService(dataFolder);
        LocalizationService = new LocalizationService(SettingsService);
        ThemeService = new ThemeService(SettingsService);

        var flyout = new FlyoutContainerViewModel(LocalizationService);
        var generalSettings = new GeneralSettingsViewModel(new SelectLocaleViewModel(LocalizationService),
            ThemeService, SettingsService);

        MainWindowViewModel = new MainWindowViewModel(flyout, new ConnectionStatusViewModel(),
            new AnnouncementViewModel(), new HomeMainViewModel(), new ProfilesViewModel(), generalSettings,
            new AccountDetailsViewModel(), new TrustedNetworkViewModel(), new UpdateDetailsViewModel());
    }

    public ApplicationSettingsService SettingsService { get; }

    public LocalizationService LocalizationService { get; }

    public ThemeService ThemeService { get; }

    public MainWindowViewModel MainWindowViewModel { get; }
}
