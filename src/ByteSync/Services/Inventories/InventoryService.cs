/*
 * Coordinates one inventory run across a session and keeps every member's progress and node
 * inventories by client id. A local run identifies, then analyzes, this member's data nodes on the
 * thread pool, shares progress every 500 ms and at each phase change, and finally sends its
 * inventories. Messages from other members start or abort the local run, and an ending session
 * cancels the run and clears what was kept.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json;
using ByteSync.Business.Inventories;
using ByteSync.Business.Sessions;
using ByteSync.Services.Sessions;

namespace ByteSync.Services.Inventories;

/// <summary>
/// Starts the inventory on every member, runs this member's part, shares its progress and its result,
/// and keeps the other members' progress and results.
/// </summary>
public class InventoryService
{
    private const string StartState = "InventoryStart";
    private const string AbortState = "InventoryAbort";
    private const string ProgressState = "InventoryProgress";
    private const string InventoryState = "Inventory";

    public const int MaxDataNodes = 5;

    private readonly SessionService _sessionService;
    private readonly Subject<Unit> _changed = new();
    private CancellationTokenSource? _cancellation;
    /// <summary>
    /// The phase shown to others; ShareAsync writes it over the builder's progress status, which
    /// keeps its starting value.
    /// </summary>
    private SessionMemberStatuses _status;

    public InventoryService(SessionService sessionService)
    {
        _sessionService = sessionService;
        sessionService.StateReceived.Subscribe(message =>
        {
            switch (message.Type)
            {
                case StartState:
                    // Another member started the inventory; the run is not awaited, and RunAsync
                    // ignores the start if this member already has progress.
                    _ = RunAsync();
                    break;
                case AbortState:
                    _cancellation?.Cancel();
                    break;
                case ProgressState:
                    Progresses[message.Member.ClientId] = JsonSerializer.Deserialize<InventoryProgress>(message.Json)!;
                    break;
                case InventoryState:
                    Inventories[message.Member.ClientId] = JsonSerializer.Deserialize<List<NodeInventory>>(message.Json)!;
                    break;
            }

            _changed.OnNext(Unit.Default);
        });
        sessionService.WhenAnyValue(s => s.Session).Where(session => session == null).Subscribe(_ =>
        {
            _cancellation?.Cancel();
            Progresses.Clear();
            Inventories.Clear();
            _changed.OnNext(Unit.Default);
        });
    }

    /// <summary>
    /// Fires on the UI thread when any member's progress or result changes.
    /// </summary>
    public IObservable<Unit> Changed => _changed;

    public Dictionary<string, InventoryProgress> Progresses { get; } = new();

    public Dictionary<string, List<NodeInventory>> Inventories { get; } = new();

    public bool IsStarted => Progresses.Count > 0;

    public InventoryProgress? LocalProgress =>
        _sessionService.Session == null ? null : Progresses.GetValueOrDefault(_sessionService.LocalMember.ClientId);

    /// <summary>
    /// Every node's inventory, once all of them are in.
    /// </summary>
    public List<NodeInventory>? AllInventories
    {
        get
        {
            var nodes = Inventories.Values.SelectMany(i => i).ToList();
            // Stays null until the node inventories gathered from all members match the session's
            // data node count; with nodes A, B and C and only two received, it is still null.
            return nodes.Count > 0 && nodes.Count == _sessionService.DataNodes.Count() ? nodes.OrderBy(n => n.Letter).ToList() : null;
        }
    }

    /// <summary>
    /// Why the session can't start its inventory, as the key of the text that says so, or null.
    /// </summary>
    public string? CheckStart()
    {
        var nodes = _sessionService.DataNodes.ToList();
        if (nodes.Count < 2)
        {
            return "InventoryProcess_LessThan2DataNodes";
        }

        if (nodes.Count > MaxDataNodes)
        {
            return "InventoryProcess_MoreThan5DataNodes";
        }

        // The checks run in order: fewer than 2 nodes, more than 5, then any node with no data
        // source; the first failure's key is returned.
        return nodes.Any(n => n.Node.DataSources.Count == 0) ? "InventoryProcess_AtLeastOneDataNodeWithNoDataSource" : null;
    }

    public async Task<string?> StartAsync()
    {
        var error = CheckStart();
        if (error == null)
        {
            // Others are told first, then the local run starts without being awaited, so the
            // returned task ends before the inventory does.
            await _sessionService.SendStateAsync(StartState, true);
            _ = RunAsync();
        }

        return error;
    }

    public async Task AbortAsync()
    {
        _cancellation?.Cancel();
        await _sessionService.SendStateAsync(AbortState, true);
    }

    private async Task RunAsync()
    {
        // Guards against a second start: the first ShareAsync stores local progress before its
        // first await, so a repeated StartState returns here. That progress stays until the
        // session ends.
        if (LocalProgress != null)
        {
            return;
        }

        _cancellation = new CancellationTokenSource();
        _status = SessionMemberStatuses.RunningIdentification;
        var localNodes = _sessionService.DataNodes.Where(n => n.Member.IsLocal).ToList();
        var builder = new InventoryBuilder(_sessionService.Options,
            new InventoryProgress(SessionMemberStatuses.RunningIdentification, DateTime.Now), _cancellation.Token);
        await ShareAsync(builder.Progress);
        // Periodic sharing runs on the UI thread, stops firing once local progress has an end
        // time, and is disposed when the method returns.
        using var sharing = Observable.Interval(TimeSpan.FromMilliseconds(500))
            .ObserveOn(RxApp.MainThreadScheduler)
            .Where(_ => LocalProgress?.EndDateTime == null)
            .Subscribe(_ => ShareAsync(builder.Progress));
        try
        {
            // Identification of every local node finishes before any analysis starts.
            var identified = await Task.Run(() => localNodes.Select(n => (n, builder.Identify(n.Letter, n.Node.DataSources))).ToList());
            _status = SessionMemberStatuses.RunningAnalysis;
            await ShareAsync(builder.Progress);
            var inventories = await Task.Run(() => identified
                .Select(x => new NodeInventory(x.n.Node.Id, x.n.Letter, builder.Analyze(x.Item2))).ToList());
            // Stored locally before sending, so AllInventories includes this member's own nodes.
            Inventories[_sessionService.LocalMember.ClientId] = inventories;
            await _sessionService.SendStateAsync(InventoryState, inventories);
            await FinishAsync(builder, SessionMemberStatuses.Finished);
        }
        catch (OperationCanceledException)
        {
            // Cancellation from AbortAsync, an abort message or the session ending lands here; the
            // run is still shared as ended, with status InventoryCancelled.
            await FinishAsync(builder, SessionMemberStatuses.InventoryCancelled);
        }
    }

    private Task FinishAsync(InventoryBuilder builder, SessionMemberStatuses status)
    {
        _status = status;

        return ShareAsync(builder.Progress with { EndDateTime = DateTime.Now });
    }

    private async Task ShareAsync(InventoryProgress progress)
    {
        if (_sessionService.Session == null)
        {
            return;
        }

        progress = progress with { Status = _status };
        Progresses[_sessionService.LocalMember.ClientId] = progress;
        _changed.OnNext(Unit.Default);
        await _sessionService.SendStateAsync(ProgressState, progress);
        // The member status is sent only when it differs, so repeated shares within one phase send
        // progress alone.
        if (_sessionService.LocalMember.Status != _status)
        {
            await _sessionService.SetStatusAsync(_status);
        }
    }
}
