using System.Diagnostics;

namespace ByteSync.Services.Misc;

public static class ProcessLauncher
{
    /// <summary>
    /// Opens an address or a path with the system's default program.
    /// </summary>
    public static void Open(string target)
    {
        Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
    }
}
