/*
 * Edits the display settings. Language goes through the locale view model, and dark mode and theme
 * go through the theme service. Zoom is written to the application settings and read back from
 * them.
 */
using System.Reactive;
using ByteSync.Services.Configurations;
using ByteSync.Services.Themes;
using ByteSync.ViewModels.Localizations;

namespace ByteSync.ViewModels.Headers;

/// <summary>
/// Language, dark mode, accent theme and zoom, each kept in the settings.
/// </summary>
public class GeneralSettingsViewModel : ViewModelBase
{
    /// <summary>
    /// Zoom moves in steps of 10 and stays within 50 to 200.
    /// </summary>
    public const int ZoomStep = 10;
    public const int MinZoomLevel = 50;
    public const int MaxZoomLevel = 200;

    private readonly ThemeService _themeService;
    private readonly ApplicationSettingsService _settingsService;

    public GeneralSettingsViewModel(SelectLocaleViewModel locale, ThemeService themeService,
        ApplicationSettingsService settingsService)
    {
        Locale = locale;
        _themeService = themeService;
        _settingsService = settingsService;

        // At 200, zoom in asks for 210, which the clamp keeps at 200. At 50, zoom out stays at 50.
        ZoomInCommand = ReactiveCommand.Create(() => SetZoomLevel(ZoomLevel + ZoomStep));
        ZoomOutCommand = ReactiveCommand.Create(() => SetZoomLevel(ZoomLevel - ZoomStep));
    }

    public SelectLocaleViewModel Locale { get; }

    /// <summary>
    /// Only the given flag changes when the theme is reselected; the current theme name is kept.
    /// </summary>
    public bool IsDarkMode
    {
        get => _themeService.IsDarkMode;
        set
        {
            _themeService.SelectTheme(SelectedThemeName, value);
            this.RaisePropertyChanged();
        }
    }

    public IEnumerable<string> AvailableThemesNames => ThemeService.AvailableThemes.Select(theme => theme.Name);

    /// <summary>
    /// Switching theme keeps the current dark-mode flag.
    /// </summary>
    public string SelectedThemeName
    {
        get => _themeService.CurrentTheme.Name;
        set
        {
            _themeService.SelectTheme(value, IsDarkMode);
            this.RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Read from the settings on each access, so it changes only after SetZoomLevel raises it.
    /// </summary>
    public int ZoomLevel => _settingsService.Settings.ZoomLevel;

    public ReactiveCommand<Unit, Unit> ZoomInCommand { get; }

    public ReactiveCommand<Unit, Unit> ZoomOutCommand { get; }

    /// <summary>
    /// The clamp runs inside Update, so an out-of-range level is never stored.
    /// </summary>
    private void SetZoomLevel(int zoomLevel)
    {
        _settingsService.Update(settings => settings.ZoomLevel = Math.Clamp(zoomLevel, MinZoomLevel, MaxZoomLevel));
        this.RaisePropertyChanged(nameof(ZoomLevel));
    }
}
