/*
 * Keeps the list of trusted client keys in settings and runs the mutual trust check between a
 * joiner and each session member, using direct client messages relayed by the hub. The joiner
 * sends each member a TrustRequest with its key and whether it trusts the member's key, then
 * awaits a TrustResponse matched by client id. When either side lacks trust, both sides open an
 * AddTrustedClientViewModel exchange in the flyout, and TrustDecision messages from the other side
 * go to the exchange kept for that client. Incoming messages are handled on the UI thread.
 */
using System.Reactive;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Avalonia.Threading;
using ByteSync.Business.Configurations;
using ByteSync.Services.Communications;
using ByteSync.Services.Configurations;
using ByteSync.Services.Sessions;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.TrustedNetworks;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.TrustedNetworks;

/// <summary>
/// TrustsYou says whether the sender trusts the receiver's current key.
/// </summary>
public record TrustMessage(string PublicKey, bool TrustsYou);

/// <summary>
/// The clients whose public keys this client trusts, and the check that a joiner and each member of the
/// session go through when either doesn't trust the other's current key: both users compare the safety
/// key and validate, or one rejects and the join ends.
/// </summary>
public class TrustService
{
    private readonly ApplicationSettingsService _settingsService;
    private readonly ConnectionService _connectionService;
    private readonly FlyoutContainerViewModel _flyout;
    /// <summary>
    /// Pending responses by client id; a new request to the same client replaces the earlier entry.
    /// </summary>
    private readonly Dictionary<string, TaskCompletionSource<TrustMessage>> _responses = new();
    /// <summary>
    /// The latest exchange per client, which receives that client's TrustDecision.
    /// </summary>
    private readonly Dictionary<string, AddTrustedClientViewModel> _exchanges = new();
    private readonly Subject<Unit> _trustChanged = new();

    public TrustService(ApplicationSettingsService settingsService, ConnectionService connectionService,
        FlyoutContainerViewModel flyout)
    {
        _settingsService = settingsService;
        _connectionService = connectionService;
        _flyout = flyout;
        connectionService.HubConnection.On<string, string, string>("ClientMessage",
            (clientId, type, json) => Dispatcher.UIThread.Post(() => OnMessage(clientId, type, json)));
    }

    public IObservable<Unit> TrustChanged => _trustChanged;

    public ApplicationSettings Settings => _settingsService.Settings;

    /// <summary>
    /// Both id and key must match, so a client whose key has changed counts as untrusted.
    /// </summary>
    public bool IsTrusted(string clientId, string publicKey) =>
        Settings.TrustedPublicKeys.Any(k => k.ClientId == clientId && k.PublicKey == publicKey);

    public void Trust(string clientId, string publicKey)
    {
        _settingsService.Update(settings =>
        {
            // One entry per client: any older key is removed before the new one is added.
            settings.TrustedPublicKeys.RemoveAll(k => k.ClientId == clientId);
            settings.TrustedPublicKeys.Add(new TrustedPublicKey(clientId, publicKey, DateTime.UtcNow));
        });
        _trustChanged.OnNext(Unit.Default);
    }

    public void Forget(string clientId)
    {
        _settingsService.Update(settings => settings.TrustedPublicKeys.RemoveAll(k => k.ClientId == clientId));
        _trustChanged.OnNext(Unit.Default);
    }

    /// <summary>
    /// Makes a new key pair and forgets every trusted client.
    /// </summary>
    public async Task RenewKeyPairAsync()
    {
        _settingsService.Update(settings =>
        {
            settings.CreateKeyPair();
            settings.TrustedPublicKeys.Clear();
        });
        _trustChanged.OnNext(Unit.Default);
        await _connectionService.SignInAsync();
    }

    /// <summary>
    /// The twelve parts that both users compare: the same on both sides, whichever key is whose.
    /// </summary>
    public static string[] SafetyKeyParts(string publicKey, string otherPublicKey)
    {
        // The keys are put in ordinal order before joining, so both sides hash the same string:
        // keys "b…" and "a…" give "a…b…" either way round.
        var keys = string.CompareOrdinal(publicKey, otherPublicKey) < 0 ? publicKey + otherPublicKey : otherPublicKey + publicKey;
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes(keys));

        // Each part is 2 bytes as 4 hex digits, so the 12 parts cover the first 24 bytes of the
        // 32-byte hash.
        return Enumerable.Range(0, 12).Select(i => Convert.ToHexString(hash, 2 * i, 2)).ToArray();
    }

    /// <summary>
    /// A public key in a form a view can hold: the start of its SHA-256 fingerprint.
    /// </summary>
    public static string Display(string publicKey) =>
        string.Join(" ", Convert.ToHexString(SHA256.HashData(Convert.FromBase64String(publicKey)), 0, 10).Chunk(4)
            .Select(c => new string(c)));

    /// <summary>
    /// The joiner's side: goes through the members one by one; false when a check was rejected.
    /// </summary>
    public async Task<bool> CheckMembersAsync(List<ServerSessionMember> members)
    {
        // Members are checked one at a time; the next request is sent only after this member's
        // check ends.
        for (var i = 0; i < members.Count; i++)
        {
            var member = members[i];
            var trustsMember = IsTrusted(member.ClientId, member.PublicKey);
            var response = new TaskCompletionSource<TrustMessage>();
            // The response is registered before the request goes out, so even a quick reply finds
            // it.
            _responses[member.ClientId] = response;
            await SendAsync(member.ClientId, "TrustRequest", new TrustMessage(Settings.PublicKey!, trustsMember));
            // The exchange is skipped only when both sides trust each other's current key.
            if ((await response.Task).TrustsYou && trustsMember)
            {
                continue;
            }

            // Index and count say which member this is, e.g. the second of three.
            var exchange = StartExchange(member.ClientId, member.PublicKey, true, i + 1, members.Count);
            // A rejection ends the check at once; the remaining members are not asked.
            if (!await exchange.Result)
            {
                return false;
            }
        }

        // The flyout is closed only after every member passed.
        _flyout.Close();

        return true;
    }

    public Task SendAsync<T>(string clientId, string type, T value) => _connectionService.SendToClientAsync(clientId, type, value);

    private void OnMessage(string clientId, string type, string json)
    {
        switch (type)
        {
            case "TrustRequest":
                var request = JsonSerializer.Deserialize<TrustMessage>(json)!;
                // The member's side checks the joiner's key as the joiner sent it.
                var trustsJoiner = IsTrusted(clientId, request.PublicKey);
                // The reply is sent without awaiting it, so the exchange below opens at once.
                _ = SendAsync(clientId, "TrustResponse", new TrustMessage(Settings.PublicKey!, trustsJoiner));
                // Same condition as on the joiner's side, so both users see an exchange together;
                // the member side always shows it as 1 of 1.
                if (!(request.TrustsYou && trustsJoiner))
                {
                    StartExchange(clientId, request.PublicKey, false, 1, 1);
                }

                break;
            case "TrustResponse":
                // A response from a client with no pending request is ignored.
                _responses.Remove(clientId, out var response);
                response?.TrySetResult(JsonSerializer.Deserialize<TrustMessage>(json)!);
                break;
            case "TrustDecision":
                if (_exchanges.TryGetValue(clientId, out var exchange))
                {
                    // A decision from a client with no exchange is ignored.
                    exchange.OnOtherDecision(JsonSerializer.Deserialize<bool>(json));
                }

                break;
        }
    }

    private AddTrustedClientViewModel StartExchange(string clientId, string publicKey, bool isJoinerSide, int index, int count)
    {
        var exchange = new AddTrustedClientViewModel(this, _flyout, clientId, publicKey, isJoinerSide,
            new TrustDataParameters(index, count));
        // Replaces any earlier exchange with the same client, so decisions go to the newest one.
        _exchanges[clientId] = exchange;
        _flyout.Show("Shell_TrustedClients", exchange);

        return exchange;
    }
}
