using System.Text.Json;
using ByteSync.Common.Business.Accounts;
using ByteSync.Services.Configurations;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.Communications;

public enum ConnectionStatuses
{
    NotConnected,
    Connecting,
    Connected
}

/// <summary>
/// The link to the server from the settings: connects at start, retries until the server answers,
/// connects again when the link drops, and signs in with the settings' email each time.
/// </summary>
public class ConnectionService : ReactiveObject
{
    private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(2);

    private readonly ApplicationSettingsService _settingsService;
    private ConnectionStatuses _status;
    private AccountDetails? _account;

    public ConnectionService(ApplicationSettingsService settingsService)
    {
        _settingsService = settingsService;
        ServerUrl = settingsService.ServerUrl.TrimEnd('/');
        HubConnection = new HubConnectionBuilder()
            .WithUrl(ServerUrl + "/hub")
            .Build();

        HubConnection.Closed += _ =>
        {
            Status = ConnectionStatuses.NotConnected;
            return StartAsync();
        };
    }

    public string ServerUrl { get; }

    public HubConnection HubConnection { get; }

    public ConnectionStatuses Status
    {
        get => _status;
        private set => this.RaiseAndSetIfChanged(ref _status, value);
    }

    public AccountDetails? Account
    {
        get => _account;
        private set => this.RaiseAndSetIfChanged(ref _account, value);
    }

    public async Task StartAsync()
    {
        while (HubConnection.State == HubConnectionState.Disconnected)
        {
            Status = ConnectionStatuses.Connecting;
            try
            {
                await HubConnection.StartAsync();
                await SignInAsync();

                return;
            }
            catch (Exception)
            {
                Status = ConnectionStatuses.NotConnected;
                await Task.Delay(RetryDelay);
            }
        }
    }

    public async Task SignOutAsync()
    {
        await HubConnection.InvokeAsync("SignOut");
        Account = null;
    }

    /// <summary>
    /// Signs in again after the key pair changed, so that the server hands the new public key on.
    /// </summary>
    public async Task SignInAsync()
    {
        var settings = _settingsService.Settings;
        Account = await HubConnection.InvokeAsync<AccountDetails>("SignIn", settings.Email, settings.ClientId,
            Environment.MachineName, settings.PublicKey);
        Status = ConnectionStatuses.Connected;
    }

    /// <summary>
    /// Has the server relay a message to one client, which receives it as "ClientMessage".
    /// </summary>
    public Task SendToClientAsync<T>(string clientId, string type, T value) =>
        HubConnection.InvokeAsync("SendToClient", clientId, type, JsonSerializer.Serialize(value));
}
