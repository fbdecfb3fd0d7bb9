using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Misc;

/// <summary>
/// An enum value offered in a list, described by the text of "{prefix}_{value}" in the current culture;
/// the prefix is the enum's name unless given.
/// </summary>
public class LocalizedChoice<T> : ReactiveObject where T : struct, Enum
{
    private readonly LocalizationService _localizationService;
    private readonly string _prefix;

    public LocalizedChoice(T value, LocalizationService localizationService, string? prefix = null)
    {
        Value = value;
        _localizationService = localizationService;
        _prefix = prefix ?? typeof(T).Name;
        localizationService.WhenAnyValue(l => l.CurrentCulture)
            .Subscribe(_ => this.RaisePropertyChanged(nameof(Description)));
    }

    public T Value { get; }

    public string Description => _localizationService[$"{_prefix}_{Value}"];

    public string ShortName => Description;

    public static List<LocalizedChoice<T>> All(LocalizationService localizationService, string? prefix = null,
        IEnumerable<T>? values = null) =>
        (values ?? Enum.GetValues<T>()).Select(value => new LocalizedChoice<T>(value, localizationService, prefix)).ToList();
}
