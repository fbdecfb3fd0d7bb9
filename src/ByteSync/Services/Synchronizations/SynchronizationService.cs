/*
 * Runs one synchronization across all session members, coordinating through states sent via
 * SessionService and file contents sent in chunks over the hub. The member that calls StartAsync
 * publishes the action list; it and each member that receives the list run RunAsync, which applies
 * the actions whose destination this member owns, uploads in the background the contents other
 * members need from its sources, and publishes progress every 500 ms and at the end. Contents from
 * other members are written to a temporary file per action and handed to the waiting action
 * through a TaskCompletionSource keyed by action id. When the session ends, counters, progress,
 * pending contents and temporary files are reset.
 */
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json;
using ByteSync.Business.Sessions;
using ByteSync.Business.Synchronizations;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Actions;
using ByteSync.Services.Communications;
using ByteSync.Services.Comparisons;
using ByteSync.Services.Inventories;
using ByteSync.Services.Sessions;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.Services.Synchronizations;

/// <summary>
/// Starts the synchronization on every member. Each member applies the actions whose destination it
/// owns, sends through the server the contents that other members need from its sources, and shares
/// its progress; an abort stops every member after the operation in progress.
/// </summary>
public class SynchronizationService
{
    /// <summary>
    /// These types are sent through SessionService.SendStateAsync; SessionService doesn't handle
    /// them, so they come back here through StateReceived.
    /// </summary>
    private const string StartState = "SynchronizationStart";
    private const string AbortState = "SynchronizationAbort";
    private const string ProgressState = "SynchronizationProgress";
    /// <summary>
    /// 256 KiB per chunk: a 600 KiB file goes as 256, 256 and 88 KiB, and only the last is flagged.
    /// </summary>
    private const int ChunkSize = 256 * 1024;

    private readonly SessionService _sessionService;
    private readonly InventoryService _inventoryService;
    private readonly ActionService _actionService;
    private readonly HubConnection _hub;
    private readonly Subject<Unit> _changed = new();
    /// <summary>
    /// One entry per action id, made by whichever of Receive and ApplyAsync comes first through
    /// GetOrAdd, so a content that arrives before its action runs is kept until then; the result is
    /// the temporary file's path.
    /// </summary>
    private readonly ConcurrentDictionary<int, TaskCompletionSource<string>> _contents = new();
    /// <summary>
    /// The open temporary file of each action whose chunks are still arriving; it leaves on the
    /// last chunk.
    /// </summary>
    private readonly ConcurrentDictionary<int, FileStream> _incoming = new();
    /// <summary>
    /// Ids of the actions this member applied or failed, published in each progress.
    /// </summary>
    private readonly List<int> _done = [];
    private readonly List<int> _failed = [];
    private CancellationTokenSource _cancellation = new();
    /// <summary>
    /// Byte counters for the progress; _uploaded and _downloaded are changed from the upload task
    /// and the hub callback, so they go through Interlocked.
    /// </summary>
    private long _synchronized, _uploaded, _downloaded, _localCopy;

    public SynchronizationService(SessionService sessionService, InventoryService inventoryService,
        ActionService actionService, ConnectionService connectionService)
    {
        _sessionService = sessionService;
        _inventoryService = inventoryService;
        _actionService = actionService;
        _hub = connectionService.HubConnection;
        // Receive runs on the hub's callback thread, not the UI thread.
        _hub.On<FileChunk>("FileChunk", Receive);
        sessionService.StateReceived.Subscribe(message =>
        {
            switch (message.Type)
            {
                case StartState:
                    Start = JsonSerializer.Deserialize<SynchronizationStart>(message.Json)!;
                    // The run is started without awaiting it, so this handler returns at once.
                    _ = RunAsync();
                    break;
                case AbortState:
                    IsAbortRequested = true;
                    // Cancels the token the running RunAsync holds; an action already being
                    // applied finishes, since Apply runs with CancellationToken.None.
                    _cancellation.Cancel();
                    break;
                case ProgressState:
                    // Each member's latest progress replaces its previous one.
                    Progresses[message.Member.ClientId] = JsonSerializer.Deserialize<SynchronizationProgress>(message.Json)!;
                    break;
            }

            _changed.OnNext(Unit.Default);
        });
        // When the session ends, the run is cancelled and a fresh source is made for the next run,
        // then every piece of state is reset.
        sessionService.WhenAnyValue(s => s.Session).Where(session => session == null).Subscribe(_ =>
        {
            _cancellation.Cancel();
            _cancellation = new CancellationTokenSource();
            Start = null;
            IsAbortRequested = false;
            Progresses.Clear();
            _done.Clear();
            _failed.Clear();
            // Only completed contents hold a file path; failed ones hold an exception and have no
            // file to delete.
            foreach (var content in _contents.Values.Where(c => c.Task.IsCompletedSuccessfully))
            {
                File.Delete(content.Task.Result);
            }

            _contents.Clear();
            foreach (var file in _incoming.Values)
            {
                file.Dispose();
                // The stream is disposed first, because an open FileStream keeps its file in use.
                File.Delete(file.Name);
            }

            _incoming.Clear();
            _synchronized = _uploaded = _downloaded = _localCopy = 0;
            _changed.OnNext(Unit.Default);
        });
    }

    /// <summary>
    /// Fires on the UI thread when the synchronization starts, a member's progress changes or an abort is asked.
    /// </summary>
    public IObservable<Unit> Changed => _changed;

    public SynchronizationStart? Start { get; private set; }

    public bool IsAbortRequested { get; private set; }

    public Dictionary<string, SynchronizationProgress> Progresses { get; } = new();

    /// <summary>
    /// Whether every member has ended its part.
    /// </summary>
    public bool IsEnded => Start != null
                           && _sessionService.Members.All(m => Progresses.GetValueOrDefault(m.ClientId)?.EndDateTime != null);

    /// <summary>
    /// The actions the rules and targeted actions give the compared items, without those an item refuses
    /// or that do nothing.
    /// </summary>
    public List<SynchronizationAction> BuildActions()
    {
        // Action ids are list positions 0, 1, 2 and so on, which is what StatusOf and the progress
        // id lists refer to.
        var actions = new List<SynchronizationAction>();
        foreach (var item in ComparisonBuilder.Build(_inventoryService.AllInventories ?? []))
        {
            foreach (var action in ActionEngine.ActionsOf(item, _actionService.Actions).Select(a => a.Action).Distinct())
            {
                if (action.Operator == ActionOperatorTypes.DoNothing || ActionEngine.Validate(action, item, []) != null)
                {
                    continue;
                }

                var source = ActionEngine.Part(item, action.Source);
                var destination = ActionEngine.Part(item, action.Destination);
                // The destination path uses the destination part's relative path, else the
                // source's, else that of the first part of the first letter's items, else the item
                // key; a copy to a part that lacks the item thus takes the source's path.
                var relativePath = (destination ?? source ?? item.ItemsByLetter.Values.First()[0]).RelativePath ?? item.Key;
                actions.Add(new SynchronizationAction(actions.Count, item.Key, item.Type, action.Operator, action.Source,
                    action.Destination!, source == null ? null : PartPath(action.Source!, source.RelativePath ?? item.Key),
                    PartPath(action.Destination!, relativePath), source?.Size ?? 0, source?.LastWriteTimeUtc ?? default,
                    action.Operator == ActionOperatorTypes.CopyContent
                    || (action.Operator == ActionOperatorTypes.Copy && source!.Hash != destination?.Hash)));
            }
        }

        return actions;
    }

    /// <summary>
    /// The member that owns the node named by the part's first letter.
    /// </summary>
    public SessionMember Owner(string part) => Node(part).Member;

    public async Task StartAsync(List<SynchronizationAction> actions)
    {
        // RunAsync reads Start, so it is set before the state is sent and the run begins.
        Start = new SynchronizationStart(DateTime.Now, actions);
        await _sessionService.SendStateAsync(StartState, Start);
        _ = RunAsync();
    }

    public async Task AbortAsync()
    {
        IsAbortRequested = true;
        _cancellation.Cancel();
        await _sessionService.SendStateAsync(AbortState, true);
    }

    /// <summary>
    /// Whether all of the item's actions are done, and whether one of them failed.
    /// </summary>
    public (bool Success, bool Error) StatusOf(ComparisonItem item)
    {
        // For an item with actions 3 and 4, success needs both ids in some member's done list and
        // neither in any failed list; an item with no actions gives (false, false).
        var ids = Start?.Actions.Where(a => a.Key == item.Key && a.Type == item.Type).Select(a => a.Id).ToList() ?? [];
        var isFailed = ids.Any(id => Progresses.Values.Any(p => p.FailedActionIds.Contains(id)));

        return (ids.Count > 0 && !isFailed && ids.All(id => Progresses.Values.Any(p => p.DoneActionIds.Contains(id))), isFailed);
    }

    /// <summary>
    /// A part is a node letter followed by a 1-based data source index: "B2" is the second source
    /// of node B.
    /// </summary>
    private LetteredDataNode Node(string part) => _sessionService.DataNodes.Single(n => n.Letter == part[..1]);

    private string PartPath(string part, string relativePath)
    {
        var source = Node(part).Node.DataSources[int.Parse(part[1..]) - 1];
        // For a file data source the root is its directory, so relative paths resolve beside the
        // file.
        var root = source.Type == FileSystemTypes.File ? Path.GetDirectoryName(source.Path)! : source.Path;

        // Leading slashes are trimmed because Path.Combine keeps only the second path when it is
        // rooted.
        return Path.Combine(root, relativePath.TrimStart('/'));
    }

    private async Task RunAsync()
    {
        // Read once: the session-end reset cancels this source and replaces it, and the run keeps
        // the cancelled token.
        var token = _cancellation.Token;
        await _sessionService.SetStatusAsync(SessionMemberStatuses.SynchronizationRunning);
        // A first progress without end time is published before any work.
        await ShareAsync(null);

        var actions = Start!.Actions;
        // Contents to send: actions that need content from a local source for a node another
        // member owns, paired with that member's client id.
        var toSend = actions.Where(a => a.NeedsContent && Owner(a.Source!).IsLocal && !Owner(a.Destination).IsLocal)
            .Select(a => (a, Owner(a.Destination).ClientId)).ToList();
        // Uploads run on the thread pool alongside the local applies.
        var uploads = Task.Run(() => UploadAsync(toSend, token));
        // Progress is shared every 500 ms on the main scheduler until this subscription is
        // disposed, after the uploads end; each ShareAsync task is not awaited.
        using (Observable.Interval(TimeSpan.FromMilliseconds(500)).ObserveOn(RxApp.MainThreadScheduler)
                   .Subscribe(_ => ShareAsync(null)))
        {
            // The filter is evaluated lazily, so once cancellation is requested the remaining
            // actions are skipped.
            foreach (var action in actions.Where(a => Owner(a.Destination).IsLocal && !token.IsCancellationRequested))
            {
                try
                {
                    await ApplyAsync(action, token);
                    _done.Add(action.Id);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation while waiting for content ends the loop; that action is counted
                    // neither done nor failed.
                    break;
                }
                catch (Exception)
                {
                    // Any other failure records the id and the loop goes on to the next action.
                    _failed.Add(action.Id);
                }
            }

            await uploads;
        }

        // The end time is what makes IsEnded count this member as ended.
        await ShareAsync(DateTime.Now);
        await _sessionService.SetStatusAsync(_failed.Count > 0
            ? SessionMemberStatuses.SynchronizationError
            : SessionMemberStatuses.SynchronizationFinished);
    }

    private async Task ApplyAsync(SynchronizationAction action, CancellationToken token)
    {
        var isLocalSource = action.Source != null && Owner(action.Source).IsLocal;
        // No content is needed, or a local source is read in place, or the member waits for the
        // received file; WaitAsync throws on cancellation, and an error chunk makes the wait throw
        // IOException, failing the action.
        var content = !action.NeedsContent ? null
            : isLocalSource ? action.SourcePath
            : await _contents.GetOrAdd(action.Id, _ => new TaskCompletionSource<string>()).Task.WaitAsync(token);
        try
        {
            // Not cancellable, so a started copy always finishes.
            await Task.Run(() => Apply(action, content), CancellationToken.None);
        }
        finally
        {
            // A received temporary file is deleted after use, even when applying failed; a local
            // source is never deleted.
            if (content != null && !isLocalSource)
            {
                File.Delete(content);
            }
        }

        // Counters grow only after the action succeeded.
        if (action.NeedsContent && isLocalSource)
        {
            _localCopy += action.Size;
        }

        if (action.Operator is ActionOperatorTypes.Copy or ActionOperatorTypes.CopyContent)
        {
            _synchronized += action.Size;
        }
    }

    private static void Apply(SynchronizationAction action, string? content)
    {
        var destination = action.DestinationPath;
        switch (action.Operator)
        {
            case ActionOperatorTypes.Create:
                Directory.CreateDirectory(destination);
                break;
            // Deleting a directory also removes its whole contents.
            case ActionOperatorTypes.Delete when action.Type == FileSystemTypes.Directory:
                Directory.Delete(destination, true);
                break;
            case ActionOperatorTypes.Delete:
                File.Delete(destination);
                break;
            default:
                // Content is null for a Copy between equal hashes, so only the last write time is
                // set.
                if (content != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destination)!);
                    using var input = File.OpenRead(content);
                    using var output = File.Create(destination);
                    input.CopyTo(output);
                }

                // CopyContent keeps the write time the copy gave the file; Copy sets the source's.
                if (action.Operator != ActionOperatorTypes.CopyContent)
                {
                    File.SetLastWriteTimeUtc(destination, action.LastWriteTimeUtc);
                }

                break;
        }
    }

    /// <summary>
    /// Sends each source's content in chunks to the destination's owner, or why it couldn't be read.
    /// </summary>
    private async Task UploadAsync(List<(SynchronizationAction Action, string Owner)> actions, CancellationToken token)
    {
        foreach (var (action, owner) in actions)
        {
            try
            {
                await using var stream = File.OpenRead(action.SourcePath!);
                var buffer = new byte[ChunkSize];
                // A do-while always sends at least one chunk: an empty file sends one empty chunk,
                // flagged last since position 0 equals length 0.
                do
                {
                    var read = await stream.ReadAsync(buffer, token);
                    await _hub.InvokeAsync("SendFileChunk", owner,
                        new FileChunk(action.Id, buffer[..read], stream.Position >= stream.Length, null), token);
                    Interlocked.Add(ref _uploaded, read);
                } while (stream.Position < stream.Length);
            }
            catch (OperationCanceledException)
            {
                // Cancellation stops this and all remaining uploads.
                return;
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
                // A read failure is sent as an error chunk, so the receiver's wait ends with an
                // IOException.
                await _hub.InvokeAsync("SendFileChunk", owner, new FileChunk(action.Id, [], true, ex.Message));
            }
        }
    }

    private void Receive(FileChunk chunk)
    {
        // TrySet calls ignore a second result or error for the same action.
        var content = _contents.GetOrAdd(chunk.ActionId, _ => new TaskCompletionSource<string>());
        if (chunk.Error != null)
        {
            content.TrySetException(new IOException(chunk.Error));
            return;
        }

        // The temporary file is created on an action's first chunk.
        var file = _incoming.GetOrAdd(chunk.ActionId, _ => File.Create(Path.GetTempFileName()));
        file.Write(chunk.Data);
        Interlocked.Add(ref _downloaded, chunk.Data.Length);
        if (chunk.IsLast)
        {
            // The file is removed and closed before the result is set, so the applying side opens
            // a closed file.
            _incoming.TryRemove(chunk.ActionId, out _);
            file.Dispose();
            content.TrySetResult(file.Name);
        }
    }

    private async Task ShareAsync(DateTime? endDateTime)
    {
        if (_sessionService.Session == null)
        {
            return;
        }

        // The done and failed lists are copied, so later additions don't change a published
        // progress.
        var progress = new SynchronizationProgress(endDateTime, _synchronized, Interlocked.Read(ref _uploaded),
            Interlocked.Read(ref _downloaded), _localCopy, [.. _done], [.. _failed]);
        Progresses[_sessionService.LocalMember.ClientId] = progress;
        _changed.OnNext(Unit.Default);
        await _sessionService.SendStateAsync(ProgressState, progress);
    }
}
