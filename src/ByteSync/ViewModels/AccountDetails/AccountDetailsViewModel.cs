using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Common.Business.Accounts;
using ByteSync.Services.Communications;

namespace ByteSync.ViewModels.AccountDetails;

/// <summary>
/// What the server answered at sign-in.
/// </summary>
public class AccountDetailsViewModel : ViewModelBase
{
    private readonly ObservableAsPropertyHelper<Common.Business.Accounts.AccountDetails?> _account;

    public AccountDetailsViewModel(ConnectionService connectionService, UsageStatisticsViewModel usageStatistics)
    {
        UsageStatistics = usageStatistics;
        _account = connectionService.WhenAnyValue(c => c.Account)
            .ObserveOn(RxApp.MainThreadScheduler)
            .ToProperty(this, vm => vm.Account);
        this.WhenAnyValue(vm => vm.Account)
            .Subscribe(account =>
            {
                UsageStatistics.Months = account?.UsageStatistics ?? [];
                foreach (var name in new[] { nameof(AccountEmail), nameof(SerialNumber), nameof(ProductName),
                             nameof(Subscription), nameof(AllowedCloudSynchronizationVolumeInBytes) })
                {
                    this.RaisePropertyChanged(name);
                }
            });

        LogOutCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await connectionService.SignOutAsync();
            App.Shutdown();
        });
    }

    public Common.Business.Accounts.AccountDetails? Account => _account.Value;

    public string? AccountEmail => Account?.Email;

    public string? SerialNumber => Account?.SerialNumber;

    public string? ProductName => Account?.ProductName;

    public string? Subscription => Account?.Subscription;

    public long? AllowedCloudSynchronizationVolumeInBytes => Account?.AllowedCloudSynchronizationVolumeInBytes;

    public UsageStatisticsViewModel UsageStatistics { get; }

    public bool CanLogOutOrShutdown => true;

    public ReactiveCommand<Unit, Unit> LogOutCommand { get; }
}
