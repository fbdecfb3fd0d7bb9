/*
 * Offers the available cultures and sets the chosen one on the shared localization service.
 */
using ByteSync.Business.Misc;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Localizations;

public class SelectLocaleViewModel : ViewModelBase
{
    private readonly LocalizationService _localizationService;

    public SelectLocaleViewModel(LocalizationService localizationService)
    {
        _localizationService = localizationService;
    }

    public IReadOnlyList<CultureDefinition> Cultures => LocalizationService.AvailableCultures;

    public CultureDefinition SelectedCulture
    {
        get => _localizationService.CurrentCulture;
        set
        {
            // Other view models watch CurrentCulture, so setting it here is what retranslates
            // their texts.
            _localizationService.CurrentCulture = value;
            this.RaisePropertyChanged();
        }
    }
}
