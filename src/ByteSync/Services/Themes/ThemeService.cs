/*
 * Applies the chosen accent theme and light or dark mode to the Avalonia application's resource
 * dictionary. SelectTheme stores the choice in settings and then calls Apply, which reads it back
 * through CurrentTheme and IsDarkMode, sets the requested theme variant, and derives the accent
 * shades and each named brush by mixing the accent, text and background colours. Resources are
 * replaced under the same keys, so views that use DynamicResource pick up each change.
 */
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using ByteSync.Services.Configurations;

namespace ByteSync.Services.Themes;

/// <summary>
/// Sets Fluent's accent colours, the light or dark variant, and every brush the views name, in the
/// application's resources, where DynamicResource references follow each change.
/// </summary>
public class ThemeService
{
    private readonly ApplicationSettingsService _settingsService;

    public ThemeService(ApplicationSettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    public static IReadOnlyList<Theme> AvailableThemes { get; } =
    [
        new Theme("Blue", Color.Parse("#0A6ABF")),
        new Theme("Green", Color.Parse("#2E8540")),
        new Theme("Orange", Color.Parse("#D9730D")),
        new Theme("Purple", Color.Parse("#7A4CB3")),
        new Theme("Red", Color.Parse("#C4314B"))
    ];

    /// <summary>
    /// A missing or unknown theme name falls back to the first theme, Blue.
    /// </summary>
    public Theme CurrentTheme =>
        AvailableThemes.FirstOrDefault(t => t.Name == _settingsService.Settings.ThemeName) ?? AvailableThemes[0];

    public bool IsDarkMode => _settingsService.Settings.IsDarkMode;

    public void SelectTheme(string themeName, bool isDarkMode)
    {
        _settingsService.Update(settings =>
        {
            settings.ThemeName = themeName;
            settings.IsDarkMode = isDarkMode;
        });
        // Apply reads the choice back from settings, so it runs after Update.
        Apply(Application.Current!);
    }

    public void Apply(Application application)
    {
        var isDark = IsDarkMode;
        var accent = CurrentTheme.AccentColor;
        application.RequestedThemeVariant = isDark ? ThemeVariant.Dark : ThemeVariant.Light;

        var resources = application.Resources;
        resources["SystemAccentColor"] = accent;
        // Dark1 to Dark3 move 15, 30 and 45 percent from the accent toward black; Light1 to Light3
        // toward white.
        for (var i = 1; i <= 3; i++)
        {
            resources[$"SystemAccentColorDark{i}"] = Mix(accent, Colors.Black, 0.15 * i);
            resources[$"SystemAccentColorLight{i}"] = Mix(accent, Colors.White, 0.15 * i);
        }

        // Grays from the strongest contrast with the background (1) to the faintest (9).
        var background = isDark ? Color.Parse("#1E1E1E") : Colors.White;
        var text = isDark ? Colors.White : Color.Parse("#1E1E1E");
        for (var i = 1; i <= 9; i++)
        {
            // Gray i moves 10·i percent from the text colour toward the background: in dark mode a
            // white channel gives 232 for Gray1 (232.5 rounds to even) and 52 for Gray9.
            var gray = Mix(text, background, 0.1 * i);
            SetBrush(resources, $"Gray{i}", gray);
            // Each gray is stored under two keys, so views that use either name get the same
            // colour.
            SetBrush(resources, $"MahApps.Brushes.Gray{i}", gray);
        }

        SetBrush(resources, "BlockBackColor", Mix(background, text, 0.03));
        SetBrush(resources, "SettingsHeaderColor", Mix(background, accent, 0.15));
        SetBrush(resources, "VeryLightGray", Mix(background, text, 0.06));
        // In dark mode the accent text is lightened 35 percent toward white; in light mode it is
        // the accent itself.
        SetBrush(resources, "AccentTextForeGround", isDark ? Mix(accent, Colors.White, 0.35) : accent);
        SetBrush(resources, "StatusMainBackGroundBrush", Mix(background, accent, 0.2));
        SetBrush(resources, "StatusSecondaryBackGroundBrush", Mix(background, accent, 0.08));
        SetBrush(resources, "OtherMemberBackGround", Mix(background, text, 0.05));
        SetBrush(resources, "CurrentMemberBackGround", Mix(background, accent, 0.12));
        SetBrush(resources, "DisabledMemberBackGround", Mix(background, text, 0.12));
        SetBrush(resources, "ConnectedMemberLetterBackGround", accent);
        SetBrush(resources, "ConnectedMemberLetterBorder", Mix(accent, text, 0.3));
        SetBrush(resources, "DisabledMemberLetterBackGround", Mix(background, text, 0.35));
        SetBrush(resources, "DisabledMemberLetterBorder", Mix(background, text, 0.5));
    }

    private static void SetBrush(IResourceDictionary resources, string key, Color color)
    {
        // A new immutable brush is stored at each Apply, replacing the old one under the same key.
        resources[key] = new ImmutableSolidColorBrush(color);
    }

    private static Color Mix(Color from, Color to, double part)
    {
        // Per-channel linear blend: part 0 gives from, part 1 gives to; the accent #0A6ABF moved
        // 15 percent toward black gives red 8 (8.5 rounds to even), green 90, blue 162. Alpha is
        // not blended; FromRgb makes the colour opaque.
        byte Channel(byte a, byte b) => (byte)Math.Round(a + (b - a) * part);

        return Color.FromRgb(Channel(from.R, to.R), Channel(from.G, to.G), Channel(from.B, to.B));
    }
}
