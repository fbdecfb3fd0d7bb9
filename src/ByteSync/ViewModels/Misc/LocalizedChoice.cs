using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Misc;

/// <summary>
/// An enum value offered in a list, described by the text of "{EnumType}_{value}" in the current culture.
/// </summary>
public class LocalizedChoice<T> : ReactiveObject where T : struct, Enum
{
    private readonly LocalizationService _localizationService;

    public LocalizedChoice(T value, LocalizationService localizationService)
    {
        Value = value;
        _localizationService = localizationService;
        localizationService.WhenAnyValue(l => l.CurrentCulture)
            .Subscribe(_ => this.RaisePropertyChanged(nameof(Description)));
    }

    public T Value { get; }

    public string Description => _localizationService[$"{typeof(T).Name}_{Value}"];

    public static List<LocalizedChoice<T>> All(LocalizationService localizationService) =>
        Enum.GetValues<T>().Select(value => new LocalizedChoice<T>(value, localizationService)).ToList();
}
