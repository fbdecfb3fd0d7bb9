/*
 * Opens the main window headless with the general settings shown. It checks that language, dark
 * mode, accent theme and zoom apply to the live window and are stored in the data folder.
 * OpenSettings builds a root and a shown window. Texts flushes the UI thread and layout before
 * reading every TextBlock, so each check sees the state after the last change.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.VisualTree;
using ByteSync.Business.Profiles;
using ByteSync.Business.Sessions;
using ByteSync.Services.Localizations;
using ByteSync.Views;

namespace ByteSync.Tests;

public class GeneralSettingsTests
{
    /// <summary>
    /// A null folder is passed to TestAppBuilder.CreateRoot as is. The window is shown so that its
    /// content is laid out and can be read back by Texts.
    /// </summary>
    private static (CompositionRoot Root, MainWindow Window) OpenSettings(string? dataFolder = null)
    {
        var root = TestAppBuilder.CreateRoot(dataFolder);
        var window = new MainWindow { DataContext = root.MainWindowViewModel };
        window.Show();
        root.MainWindowViewModel.OpenGeneralSettingsCommand.Execute().Subscribe();

        return (root, window);
    }

    private static List<string?> Texts(Window window)
    {
        // Pending dispatcher jobs and a layout pass run first, so bindings changed by the previous
        // step reach the TextBlocks.
        Dispatcher.UIThread.RunJobs();
        window.UpdateLayout();

        return window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
    }

    [AvaloniaFact]
    public void Locale_switches_every_text_on_screen_at_once()
    {
        var folder = Directory.CreateTempSubdirectory("bytesync-tests").FullName;
        // A first root writes a saved profile into the folder. The settings opened next therefore
        // have a profile whose type text can be checked in both languages.
        TestAppBuilder.CreateRoot(folder).SettingsService.Update(settings => settings.Profiles.Add(new Profile("p", "Nightly",
            ProfileTypes.CloudSession, DateTime.Now, [new ProfileMember("c", "pc", [])], new SessionOptions(), [])));
        var (root, window) = OpenSettings(folder);
        Assert.Contains("Language", Texts(window));
        Assert.Contains("Settings", Texts(window));
        Assert.Contains("Cloud session", Texts(window));

        // Culture 0 is French here. Every text, including the profile type, changes without
        // reopening the settings.
        root.MainWindowViewModel.GeneralSettings.Locale.SelectedCulture = LocalizationService.AvailableCultures[0];

        Assert.Contains("Langue", Texts(window));
        Assert.Contains("Paramètres", Texts(window));
        Assert.Contains("Session cloud", Texts(window));
        Assert.DoesNotContain("Language", Texts(window));
    }

    [AvaloniaFact]
    public void Dark_mode_and_theme_switch_the_variant_and_the_brushes()
    {
        var (root, _) = OpenSettings();
        var settings = root.MainWindowViewModel.GeneralSettings;
        // Gray8 is captured in the light variant so that the dark switch can be shown to replace
        // it.
        var lightGray = Application.Current!.Resources["Gray8"];

        settings.IsDarkMode = true;
        Assert.Equal(ThemeVariant.Dark, Application.Current.ActualThemeVariant);
        Assert.NotEqual(lightGray, Application.Current.Resources["Gray8"]);

        settings.SelectedThemeName = "Green";
        // Choosing a theme sets the accent colour resource to that theme's colour.
        Assert.Equal(Color.Parse("#2E8540"), Application.Current.Resources["SystemAccentColor"]);
    }

    [AvaloniaFact]
    public void Zoom_scales_the_window_content_in_steps_within_bounds()
    {
        var (root, window) = OpenSettings();
        var settings = root.MainWindowViewModel.GeneralSettings;

        // One step in from 100 % gives 110 % and a 1.1 scale on the window's layout transform.
        settings.ZoomInCommand.Execute().Subscribe();

        Assert.Contains("110 %", Texts(window));
        var zoomControl = window.GetVisualDescendants().OfType<LayoutTransformControl>().First();
        Assert.Equal(1.1, ((ScaleTransform)zoomControl.LayoutTransform!).ScaleX, 3);

        // Ten steps of 10 out from 110 would go below 50, but the level stops at 50, its lower
        // bound.
        for (var i = 0; i < 10; i++)
        {
            settings.ZoomOutCommand.Execute().Subscribe();
        }

        Assert.Equal(50, settings.ZoomLevel);
    }

    [AvaloniaFact]
    public void Choices_survive_a_restart()
    {
        var folder = Directory.CreateTempSubdirectory("bytesync-tests").FullName;
        var settings = TestAppBuilder.CreateRoot(folder).MainWindowViewModel.GeneralSettings;
        settings.Locale.SelectedCulture = LocalizationService.AvailableCultures[0];
        settings.IsDarkMode = true;
        settings.SelectedThemeName = "Purple";
        settings.ZoomInCommand.Execute().Subscribe();

        // A second root on the same folder reads the settings back with no wait. Each change has
        // therefore been written by the time its setter or command returns.
        var restarted = new CompositionRoot(folder).MainWindowViewModel.GeneralSettings;

        Assert.Equal("fr", restarted.Locale.SelectedCulture.Code);
        Assert.True(restarted.IsDarkMode);
        Assert.Equal("Purple", restarted.SelectedThemeName);
        Assert.Equal(110, restarted.ZoomLevel);
    }
}
