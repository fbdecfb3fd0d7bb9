/*
 * Holds the session's rules and targeted actions and keeps members' copies in step through the
 * session's state messages. UpdateAsync replaces the local value, signals Changed and sends the
 * new value as the "Actions" state. Received state messages of that type overwrite it and signal
 * Changed too. When the session becomes null, both lists reset to empty. The class also lists the
 * inventory parts and turns conditions and actions into localized text.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.Json;
using ByteSync.Business.Actions;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;

namespace ByteSync.Services.Actions;

/// <summary>
/// The creator's synchronization rules and targeted actions, shared with every member.
/// </summary>
public class ActionService
{
    /// <summary>
    /// The state type under which actions are both sent and recognized on receipt; both sides must
    /// use the same string.
    /// </summary>
    private const string ActionsState = "Actions";

    private readonly SessionService _sessionService;
    private readonly LocalizationService _localizationService;
    private readonly Subject<Unit> _changed = new();

    public ActionService(SessionService sessionService, LocalizationService localizationService)
    {
        _sessionService = sessionService;
        _localizationService = localizationService;
        // Incoming state replaces the whole set rather than merging into it, then subscribers are
        // told to refresh.
        sessionService.StateReceived.Where(m => m.Type == ActionsState).Subscribe(message =>
        {
            Actions = JsonSerializer.Deserialize<SessionActions>(message.Json)!;
            _changed.OnNext(Unit.Default);
        });
        // Runs whenever the session becomes null, so a later session starts without the previous
        // one's rules and targeted actions.
        sessionService.WhenAnyValue(s => s.Session).Where(s => s == null).Subscribe(_ =>
        {
            Actions = new SessionActions([], []);
            _changed.OnNext(Unit.Default);
        });
    }

    public SessionActions Actions { get; private set; } = new([], []);

    public IObservable<Unit> Changed => _changed;

    /// <summary>
    /// The inventory parts (A1, B1, ...) that conditions and actions name.
    /// </summary>
    public List<string> Parts => _sessionService.DataNodes
        .SelectMany(n => n.Node.DataSources.Select((_, i) => $"{n.Letter}{i + 1}"))
        .ToList();

    /// <summary>
    /// The local value changes and Changed fires before the send, so local views update even if the
    /// returned send task later fails.
    /// </summary>
    public Task UpdateAsync(SessionActions actions)
    {
        Actions = actions;
        _changed.OnNext(Unit.Default);

        return _sessionService.SendStateAsync(ActionsState, actions);
    }

    /// <summary>
    /// Builds text such as "&lt;copy&gt; &lt;from&gt; A1 &lt;to&gt; B1". Create and Delete name
    /// only the destination, and DoNothing is its text alone.
    /// </summary>
    public string Describe(AtomicAction action)
    {
        var text = _localizationService[$"SynchronizationActionDescription_Action_{action.Operator}"];
        return action.Operator switch
        {
            ActionOperatorTypes.DoNothing => text,
            ActionOperatorTypes.Create or ActionOperatorTypes.Delete =>
                $"{text} {_localizationService["SynchronizationActionDescription_On"]} {action.Destination}",
            _ => $"{text} {_localizationService["SynchronizationActionDescription_From"]} {action.Source} "
                 + $"{_localizationService["SynchronizationActionDescription_To"]} {action.Destination}"
        };
    }

    public string Describe(AtomicCondition condition)
    {
        var element = condition.Element == ComparisonElements.LastWriteTime ? "Date" : condition.Element.ToString();
        var @operator = condition.Operator == ConditionOperators.IsSizeLessThan
            ? "ConditionOperatort_IsSizeLessThan"
            : $"ConditionOperator_{condition.Operator}";
        // Shows the first value that is set: destination, name pattern, date in the current
        // culture's short date-time form, then size. Example: "A1.<size> <greater than> 1000".
        var value = condition.Destination ?? condition.NamePattern ?? condition.Date?.ToString("g") ?? condition.Size?.ToString();

        return $"{condition.Source}.{_localizationService[$"AtomicConditionDescription_ComparisonElement_{element}"]} "
               + $"{_localizationService[$"AtomicConditionDescription_{@operator}"]} {value}";
    }
}
