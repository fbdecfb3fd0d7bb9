/*
 * Edits a synchronization rule: a file system type, a condition mode, and lists of condition and
 * action editors built on the action service's parts. Reset fills everything from the given rule.
 * With a null rule it uses defaults and one empty condition and one empty action. Save turns each
 * editor into its value, then either shows the warning or writes the rule list back through the
 * action service and closes the flyout.
 */
using System.Collections.ObjectModel;
using System.Reactive;
using ByteSync.Business.Actions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Actions;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

/// <summary>
/// The rule editor: a new rule, or one to change in place.
/// </summary>
public class SynchronizationRuleGlobalViewModel : ViewModelBase
{
    private readonly ActionService _actionService;
    private readonly LocalizationService _localizationService;
    private readonly SynchronizationRule? _rule;
    /// <summary>
    /// This is null! only until Reset sets it in the constructor; TextAfterConditionModesComboBox
    /// reads it without a check.
    /// </summary>
    private LocalizedChoice<ConditionModes> _selectedConditionMode = null!;

    public SynchronizationRuleGlobalViewModel(ActionService actionService, FlyoutContainerViewModel flyout,
        LocalizationService localizationService, SynchronizationRule? rule)
    {
        _actionService = actionService;
        _localizationService = localizationService;
        _rule = rule;
        FileSystemTypes = LocalizedChoice<FileSystemTypes>.All(localizationService, "General");
        ConditionModes = LocalizedChoice<ConditionModes>.All(localizationService, "SynchronizationRulesGlobal");
        Reset();

        AddConditionCommand = ReactiveCommand.Create(() => Conditions.Add(NewCondition()));
        AddActionCommand = ReactiveCommand.Create(() => Actions.Add(NewAction()));
        ResetCommand = ReactiveCommand.Create(Reset);
        CancelCommand = ReactiveCommand.Create(flyout.Close);
        SaveCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var conditions = Conditions.Select(c => c.ToCondition()).ToList();
            var actions = Actions.Select(a => a.ToAction()).ToList();
            // One empty or unfinished editor blocks the save, and so does a rule with no condition
            // or no action.
            ShowWarning = conditions.Count == 0 || actions.Count == 0 || conditions.Contains(null) || actions.Contains(null);
            this.RaisePropertyChanged(nameof(ShowWarning));
            if (ShowWarning)
            {
                return;
            }

            var saved = new SynchronizationRule(SelectedFileSystemType.Value, SelectedConditionMode.Value,
                conditions!, actions!);
            // An edited rule takes the place of the instance it was opened with, matched by ==, so
            // its position is kept. For a new rule nothing matches, and it is appended below.
            var rules = actionService.Actions.Rules.Select(r => r == _rule ? saved : r).ToList();
            await actionService.UpdateAsync(actionService.Actions with { Rules = _rule == null ? [.. rules, saved] : rules });
            flyout.Close();
        });
    }

    public List<LocalizedChoice<FileSystemTypes>> FileSystemTypes { get; }

    public LocalizedChoice<FileSystemTypes> SelectedFileSystemType { get; set; } = null!;

    public bool ShowFileSystemTypeSelection => true;

    public List<LocalizedChoice<ConditionModes>> ConditionModes { get; }

    public LocalizedChoice<ConditionModes> SelectedConditionMode
    {
        get => _selectedConditionMode;
        set
        {
            _selectedConditionMode = value;
            this.RaisePropertyChanged(nameof(TextAfterConditionModesComboBox));
        }
    }

    /// <summary>
    /// The text key follows the mode's name; for example, mode All reads
    /// SynchronizationRulesGlobal_TextAfterAll.
    /// </summary>
    public string TextAfterConditionModesComboBox =>
        _localizationService[$"SynchronizationRulesGlobal_TextAfter{SelectedConditionMode.Value}"];

    public ObservableCollection<AtomicConditionEditViewModel> Conditions { get; } = new();

    public ObservableCollection<AtomicActionEditViewModel> Actions { get; } = new();

    public bool ShowWarning { get; private set; }

    public string SaveWarning => _localizationService["TargetedActionEditionGlobal_ActionIssues"];

    public ReactiveCommand<Unit, Unit> AddConditionCommand { get; }

    public ReactiveCommand<Unit, Unit> AddActionCommand { get; }

    public ReactiveCommand<Unit, Unit> SaveCommand { get; }

    public ReactiveCommand<Unit, Unit> ResetCommand { get; }

    public ReactiveCommand<Unit, Unit> CancelCommand { get; }

    /// <summary>
    /// Each editor gets a callback that removes it from its own collection, and its remove command
    /// runs that callback.
    /// </summary>
    private AtomicConditionEditViewModel NewCondition() =>
        new(_actionService.Parts, _localizationService, condition => Conditions.Remove(condition));

    private AtomicActionEditViewModel NewAction() =>
        new(_actionService.Parts, _localizationService, action => Actions.Remove(action));

    private void Reset()
    {
        // A new rule defaults to File and condition mode All.
        SelectedFileSystemType = FileSystemTypes.First(t => t.Value == (_rule?.FileSystemType ?? Common.Business.Misc.FileSystemTypes.File));
        SelectedConditionMode = ConditionModes.First(m => m.Value == (_rule?.ConditionMode ?? Business.Actions.ConditionModes.All));
        Conditions.Clear();
        Actions.Clear();
        // A single null entry yields one blank editor for a new rule; an existing rule gets one
        // editor per stored condition, loaded from it.
        foreach (var condition in _rule?.Conditions ?? [null!])
        {
            var editor = NewCondition();
            if (condition != null)
            {
                editor.Load(condition);
            }

            Conditions.Add(editor);
        }

        foreach (var action in _rule?.Actions ?? [null!])
        {
            var editor = NewAction();
            if (action != null)
            {
                editor.Load(action);
            }

            Actions.Add(editor);
        }

        ShowWarning = false;
        // SelectedFileSystemType raises nothing itself, so this all-properties notice is what
        // shows the reset values.
        this.RaisePropertyChanged(string.Empty);
    }
}
