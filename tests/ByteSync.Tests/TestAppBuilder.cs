/*
 * Supplies the headless Avalonia app for every AvaloniaFact and builds composition roots for
 * tests. Parallel runs are off, and one app instance serves the assembly because tests share
 * Application.Current and the server environment variable.
 */
using Avalonia;
using Avalonia.Headless;
using Avalonia.ReactiveUI;
using ByteSync;
using ByteSync.Tests;

[assembly: AvaloniaTestApplication(typeof(TestAppBuilder))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AvaloniaTestIsolation(AvaloniaTestIsolationLevel.PerAssembly)]

namespace ByteSync.Tests;

public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseReactiveUI().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    /// <summary>
    /// The app's own composition, over a data folder of its own, in English.
    /// </summary>
    public static CompositionRoot CreateRoot(string? dataFolder = null)
    {
        // Each call without a folder gets a new temp folder. Passing an existing one reloads its
        // saved settings.
        var root = new CompositionRoot(dataFolder ?? Directory.CreateTempSubdirectory("bytesync-tests").FullName);
        root.LocalizationService.CurrentCulture = ByteSync.Services.Localizations.LocalizationService.AvailableCultures[1];
        root.ThemeService.Apply(Application.Current!);

        return root;
    }
}
