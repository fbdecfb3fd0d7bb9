using System.Net;
using System.Net.Sockets;
using CloudServer;
using Microsoft.AspNetCore.Builder;

namespace ByteSync.Tests;

/// <summary>
/// The server stand-in, started in the test on a free loopback port that the clients' settings name.
/// Its update package is a folder holding one file.
/// </summary>
public sealed class TestServer
{
    private static TestServer? _shared;
    private WebApplication? _app;

    public TestServer()
    {
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        PackageFolder = Directory.CreateTempSubdirectory("bytesync-package").FullName;
        File.WriteAllText(Path.Combine(PackageFolder, "ByteSync.dll"), "new version");
    }

    public string Url { get; }

    public string PackageFolder { get; }

    /// <summary>
    /// One server for the tests that don't stop it.
    /// </summary>
    public static async Task<TestServer> Shared()
    {
        if (_shared == null)
        {
            _shared = new TestServer();
            await _shared.StartAsync();
        }

        Environment.SetEnvironmentVariable("BYTESYNC_SERVER", _shared.Url);

        return _shared;
    }

    public async Task StartAsync()
    {
        _app = CloudServerProgram.Build(["--urls", Url, $"--UpdatePackageFolder={PackageFolder}"]);
        await _app.StartAsync();
        Environment.SetEnvironmentVariable("BYTESYNC_SERVER", Url);
    }

    public async Task StopAsync()
    {
        await _app!.StopAsync(new CancellationTokenSource(200).Token);
        await _app.DisposeAsync();
    }
    public static async Task WaitUntil(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !condition(); i++)
        {
            await Task.Delay(50);
        }

        Assert.True(condition());
    }

    /// <summary>
    /// A client of the app's own composition, connected to the server.
    /// </summary>
    public static async Task<CompositionRoot> ConnectClient(string? dataFolder = null)
    {
        var root = TestAppBuilder.CreateRoot(dataFolder);
        _ = root.ConnectionService.StartAsync();
        await WaitUntil(() => root.MainWindowViewModel.ConnectionStatus.Text == "Connected");

        return root;
    }
}
