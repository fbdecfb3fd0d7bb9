using System.Globalization;
using ByteSync.Assets.Resources;
using ByteSync.Business.Misc;
using ByteSync.Services.Configurations;

namespace ByteSync.Services.Localizations;

/// <summary>
/// Gives every text in the current culture. Views bind to its indexer (through LocExtension), so a
/// change of culture updates every text on screen at once.
/// </summary>
public class LocalizationService : ReactiveObject
{
    private readonly ApplicationSettingsService _settingsService;
    private CultureDefinition _currentCulture;

    public LocalizationService(ApplicationSettingsService settingsService)
    {
        _settingsService = settingsService;

        var code = settingsService.Settings.CultureCode ?? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        _currentCulture = AvailableCultures.FirstOrDefault(c => c.Code == code) ?? AvailableCultures[1];
        ApplyCulture();

        Instance = this;
    }

    /// <summary>
    /// The service that LocExtension binds to: markup extensions are not built by the composition root.
    /// </summary>
    public static LocalizationService? Instance { get; private set; }

    public static IReadOnlyList<CultureDefinition> AvailableCultures { get; } =
        [new CultureDefinition("fr"), new CultureDefinition("en")];

    public CultureDefinition CurrentCulture
    {
        get => _currentCulture;
        set
        {
            _currentCulture = value;
            ApplyCulture();
            _settingsService.Update(settings => settings.CultureCode = value.Code);
            this.RaisePropertyChanged();
            this.RaisePropertyChanged("Item");
        }
    }

    public string this[string key] =>
        Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;

    private void ApplyCulture()
    {
        var culture = CultureInfo.GetCultureInfo(_currentCulture.Code);
        Resources.Culture = culture;
        CultureInfo.CurrentUICulture = culture;
        CultureInfo.CurrentCulture = culture;
    }
}
