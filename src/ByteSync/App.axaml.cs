/*
 * Starts the Avalonia application. It loads its markup and adds an extra style set. On a classic
 * desktop lifetime, it builds the composition root from the default data folder, applies the theme
 * and shows the main window bound to the root's view model. Static members give the main window's
 * storage provider and clipboard, or null when there is no desktop main window, and shut the
 * desktop lifetime down.
 */
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input.Platform;
using Avalonia.Markup.Xaml;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using ByteSync.Services.Configurations;
using ByteSync.Views;
using CompiledAvaloniaXaml;

namespace ByteSync;

public partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);

        var activityIndicatorStyles = new Styles();
        _styles_ActivityIndicator.Build(null!, activityIndicatorStyles);
        Styles.Add(activityIndicatorStyles);
    }

    private static Window? MainWindow => (Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;

    public static IStorageProvider? StorageProvider => MainWindow?.StorageProvider;

    public static IClipboard? Clipboard => MainWindow?.Clipboard;

    public static void Shutdown()
    {
        (Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.Shutdown();
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var compositionRoot = new CompositionRoot(ApplicationSettingsService.DefaultDataFolder);
            compositionRoot.ThemeService.Apply(this);
            desktop.MainWindow = new MainWindow { DataContext = compositionRoot.MainWindowViewModel };
            // The task is discarded, so startup goes on while StartAsync keeps retrying every two
            // seconds until the server answers.
            _ = compositionRoot.ConnectionService.StartAsync();
        }

        base.OnFrameworkInitializationCompleted();
    }
}
