using Avalonia.ReactiveUI;

namespace ByteSync;

public static class Program
{
    /// <summary>
    /// Windows UI features such as the clipboard need the main thread in a single-threaded
    /// apartment.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp()
    {
        return AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .UseReactiveUI();
    }
}
