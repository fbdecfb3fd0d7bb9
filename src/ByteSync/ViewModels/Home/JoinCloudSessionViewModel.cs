/*
 * Joins a cloud session by id and password. The service's answer is kept as a translation key, so
 * the shown error follows language changes.
 */
using System.Reactive;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;

namespace ByteSync.ViewModels.Home;

public class JoinCloudSessionViewModel : ViewModelBase
{
    private readonly LocalizationService _localizationService;
    private string? _errorKey;

    public JoinCloudSessionViewModel(SessionService sessionService, LocalizationService localizationService)
    {
        _localizationService = localizationService;
        localizationService.WhenAnyValue(l => l.CurrentCulture)
            .Subscribe(_ => this.RaisePropertyChanged(nameof(ErrorMessage)));

        JoinCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // Null fields are sent as empty strings. The returned key is null when there is no
            // error, which clears the message.
            _errorKey = await sessionService.JoinAsync(SessionId ?? "", Password ?? "");
            this.RaisePropertyChanged(nameof(ErrorMessage));
        });
    }

    public string? SessionId { get; set; }

    public string? Password { get; set; }

    /// <summary>
    /// Translated on each read, so a culture change only needs to raise this property.
    /// </summary>
    public string? ErrorMessage => _errorKey == null ? null : _localizationService[_errorKey];

    public ReactiveCommand<Unit, Unit> JoinCommand { get; }
}
