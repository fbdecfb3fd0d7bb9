/*
 * Binds the session options to editing controls. Getters read the current options each time, and
 * setters store nothing: they send a changed copy to SessionService. The view refreshes when the
 * service's Changed stream fires, which raises every bound name. Options passed in are shown read
 * only. The parameterless constructor leaves no service, so values fall back to default options.
 */
using ByteSync.Business.Sessions;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Managing;

/// <summary>
/// The session's settings: the creator edits them until the inventory starts; every member sees them.
/// </summary>
public class SessionSettingsEditViewModel : ViewModelBase
{
    private readonly SessionService _sessionService;
    private readonly SessionOptions? _options;

    /// <summary>
    /// For the designer only.
    /// </summary>
    public SessionSettingsEditViewModel()
    {
        _sessionService = null!;
    }

    /// <summary>
    /// Options, when given, are shown read only in place of the session's.
    /// </summary>
    public SessionSettingsEditViewModel(SessionService sessionService, LocalizationService localizationService,
        SessionOptions? options = null)
    {
        _sessionService = sessionService;
        _options = options;
        // The choices for each enum are localized once, at construction.
        AvailableDataTypes = LocalizedChoice<DataTypes>.All(localizationService);
        AvailableMatchingModes = LocalizedChoice<MatchingModes>.All(localizationService);
        AvailableAnalysisModes = LocalizedChoice<AnalysisModes>.All(localizationService);

        sessionService.Changed.Subscribe(_ =>
        {
            // CanEditSettings is in the list so that editability also follows session and member
            // status changes.
            foreach (var name in new[] { nameof(DataType), nameof(MatchingMode), nameof(AnalysisMode),
                         nameof(ExcludeHiddenFiles), nameof(ExcludeSystemFiles), nameof(Extensions), nameof(CanEditSettings) })
            {
                this.RaisePropertyChanged(name);
            }
        });
    }

    public List<LocalizedChoice<DataTypes>> AvailableDataTypes { get; } = [];

    public List<LocalizedChoice<MatchingModes>> AvailableMatchingModes { get; } = [];

    public List<LocalizedChoice<AnalysisModes>> AvailableAnalysisModes { get; } = [];

    /// <summary>
    /// False whenever options were passed in; otherwise true only for the creator, while the local
    /// member waits for start.
    /// </summary>
    public bool CanEditSettings => _options == null && _sessionService.Session?.IsCreator == true
                                   && _sessionService.LocalMember.Status == SessionMemberStatuses.WaitingForStart;

    public LocalizedChoice<DataTypes>? DataType
    {
        // Null when no choice has the current value.
        get => AvailableDataTypes.FirstOrDefault(c => c.Value == Options.DataType);
        // Update checks the value for null before running the change, so the null-forgiving access
        // holds; the same applies to the other choice setters.
        set => Update(value, o => o with { DataType = value!.Value });
    }

    public LocalizedChoice<MatchingModes>? MatchingMode
    {
        get => AvailableMatchingModes.FirstOrDefault(c => c.Value == Options.MatchingMode);
        set => Update(value, o => o with { MatchingMode = value!.Value });
    }

    public LocalizedChoice<AnalysisModes>? AnalysisMode
    {
        get => AvailableAnalysisModes.FirstOrDefault(c => c.Value == Options.AnalysisMode);
        set => Update(value, o => o with { AnalysisMode = value!.Value });
    }

    public bool ExcludeHiddenFiles
    {
        get => Options.ExcludeHiddenFiles;
        set => Update(value, o => o with { ExcludeHiddenFiles = value });
    }

    public bool ExcludeSystemFiles
    {
        get => Options.ExcludeSystemFiles;
        set => Update(value, o => o with { ExcludeSystemFiles = value });
    }

    public string Extensions
    {
        get => Options.Extensions;
        set => Update(value, o => o with { Extensions = value });
    }

    /// <summary>
    /// Options passed in come first, then the session's, then defaults; the last also covers the
    /// designer's null service.
    /// </summary>
    private SessionOptions Options => _options ?? _sessionService?.Options ?? new SessionOptions();

    /// <summary>
    /// Ignores a cleared selection and any edit that is not allowed. Bool values box to non-null,
    /// so only the permission check applies to them.
    /// </summary>
    private void Update(object? value, Func<SessionOptions, SessionOptions> change)
    {
        if (value != null && CanEditSettings)
        {
            // The task is discarded, so the setter returns at once. Until the service's options
            // change, the getters still return the old value.
            _ = _sessionService.UpdateOptionsAsync(change(Options));
        }
    }
}
