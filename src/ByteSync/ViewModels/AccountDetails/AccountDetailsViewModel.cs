/*
 * Shows the signed-in account from the connection service and passes its usage months on to the
 * shared statistics view model. The plain account properties are read through Account and notified
 * by hand whenever it changes. Signing out is allowed only while no session is open, and it also
 * closes the application.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Common.Business.Accounts;
using ByteSync.Services.Communications;
using ByteSync.Services.Sessions;

namespace ByteSync.ViewModels.AccountDetails;

/// <summary>
/// What the server answered at sign-in.
/// </summary>
public class AccountDetailsViewModel : ViewModelBase
{
    private readonly ObservableAsPropertyHelper<Common.Business.Accounts.AccountDetails?> _account;
    private readonly ObservableAsPropertyHelper<bool> _canLogOutOrShutdown;

    public AccountDetailsViewModel(ConnectionService connectionService, SessionService sessionService,
        UsageStatisticsViewModel usageStatistics)
    {
        // This is true only while the session service holds no session. It is what enables
        // LogOutCommand.
        _canLogOutOrShutdown = sessionService.WhenAnyValue(s => s.Session).Select(session => session == null)
            .ToProperty(this, vm => vm.CanLogOutOrShutdown);
        UsageStatistics = usageStatistics;
        // Account changes are moved to the main thread before the property updates, so bindings
        // that read it are notified there.
        _account = connectionService.WhenAnyValue(c => c.Account)
            .ObserveOn(RxApp.MainThreadScheduler)
            .ToProperty(this, vm => vm.Account);
        // The five derived properties below have no change notification of their own, so each is
        // raised here whenever Account changes.
        this.WhenAnyValue(vm => vm.Account)
            .Subscribe(account =>
            {
                // With no account, for example after sign-out, the statistics get an empty list
                // instead of null.
                UsageStatistics.Months = account?.UsageStatistics ?? [];
                foreach (var name in new[] { nameof(AccountEmail), nameof(SerialNumber), nameof(ProductName),
                             nameof(Subscription), nameof(AllowedCloudSynchronizationVolumeInBytes) })
                {
                    this.RaisePropertyChanged(name);
                }
            });

        // Sign-out is awaited before the shutdown starts. The second argument gates the command on
        // CanLogOutOrShutdown.
        LogOutCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await connectionService.SignOutAsync();
            App.Shutdown();
        }, this.WhenAnyValue(vm => vm.CanLogOutOrShutdown));
    }

    public Common.Business.Accounts.AccountDetails? Account => _account.Value;

    public string? AccountEmail => Account?.Email;

    public string? SerialNumber => Account?.SerialNumber;

    public string? ProductName => Account?.ProductName;

    public string? Subscription => Account?.Subscription;

    public long? AllowedCloudSynchronizationVolumeInBytes => Account?.AllowedCloudSynchronizationVolumeInBytes;

    public UsageStatisticsViewModel UsageStatistics { get; }

    /// <summary>
    /// False while a session is open.
    /// </summary>
    public bool CanLogOutOrShutdown => _canLogOutOrShutdown.Value;

    public ReactiveCommand<Unit, Unit> LogOutCommand { get; }
}
