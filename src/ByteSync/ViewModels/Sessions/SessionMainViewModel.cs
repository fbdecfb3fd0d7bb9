using System.Reactive;
using ByteSync.Business;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Sessions.DataNodes;
using ByteSync.ViewModels.Sessions.Managing;

namespace ByteSync.ViewModels.Sessions;

/// <summary>
/// The session screen: the id and password to share, the members' data nodes, the settings.
/// </summary>
public class SessionMainViewModel : ViewModelBase
{
    private readonly SessionService _sessionService;

    public SessionMainViewModel(SessionService sessionService, LocalizationService localizationService,
        FlyoutContainerViewModel flyout, SessionSettingsEditViewModel sessionSettingsEdit)
    {
        _sessionService = sessionService;
        SessionSettingsEdit = sessionSettingsEdit;

        sessionService.Changed.Subscribe(_ =>
        {
            DataNodes = sessionService.DataNodes
                .Select(node => new DataNodeViewModel(node, sessionService, localizationService))
                .ToList();
            this.RaisePropertyChanged(nameof(DataNodes));
            this.RaisePropertyChanged(nameof(SessionId));
            this.RaisePropertyChanged(nameof(SessionPassword));
        });

        QuitSessionCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var kind = sessionService.Session!.IsCreator ? "QuitCloudActivated" : "QuitNonActivated";
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel($"SessionQuitChecker_{kind}_Title",
                localizationService[$"SessionQuitChecker_{kind}_Message"], MessageBoxResult.Yes, MessageBoxResult.No));
            if (answer == MessageBoxResult.Yes)
            {
                await sessionService.QuitAsync();
            }
        });
    }

    public string? SessionId => _sessionService.Session?.SessionId;

    public string? SessionPassword => _sessionService.Session?.Password;

    public List<DataNodeViewModel> DataNodes { get; private set; } = [];

    public SessionSettingsEditViewModel SessionSettingsEdit { get; }

    public ReactiveCommand<Unit, Unit> QuitSessionCommand { get; }
}
