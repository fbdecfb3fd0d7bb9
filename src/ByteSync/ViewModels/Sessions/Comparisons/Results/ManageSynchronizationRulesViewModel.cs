/*
 * Builds the list of synchronization rule summaries and the commands to add, edit, remove and
 * clear rules. ManageSynchronizationRulesViewModel creates one SynchronizationRuleSummaryViewModel
 * for each rule in actionService.Actions. It rebuilds the whole list whenever the actions change
 * or the culture changes. Each summary formats its rule into localized text once, when it is
 * constructed. Every change is sent through actionService.UpdateAsync as a modified copy of
 * Actions, and only the subscription replaces the list.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Business.Actions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Actions;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results;

public class SynchronizationRuleSummaryViewModel : ViewModelBase
{
    public SynchronizationRuleSummaryViewModel(SynchronizationRule rule, ActionService actionService,
        LocalizationService localizationService, Action edit)
    {
        // Anything that is not a file is shown as a directory.
        var isFile = rule.FileSystemType == FileSystemTypes.File;
        IconName = isFile ? "RegularFile" : "RegularFolder";
        ElementType = localizationService[isFile ? "General_File" : "General_Directory"];
        // Joins the localized "if" word with the text for the rule's condition mode. That key is
        // built from the enum name, so every mode needs a matching localization entry.
        Mode = $"{localizationService["SynchronizationRuleSummary_If"]} "
               + localizationService[$"SynchronizationRuleSummary_If{rule.ConditionMode}"];
        // Describe formats each condition; a rule with no conditions gives an empty string.
        Conditions = string.Join(", ", rule.Conditions.Select(actionService.Describe));
        Then = localizationService["SynchronizationRuleSummary_Then"];
        Actions = string.Join(", ", rule.Actions.Select(actionService.Describe));
        EditCommand = ReactiveCommand.Create(edit);
        // Keeps every rule that compares unequal to this one and sends the resulting Actions; the
        // rest of Actions is carried over by the with expression.
        RemoveCommand = ReactiveCommand.CreateFromTask(() => actionService.UpdateAsync(actionService.Actions with
        {
            Rules = actionService.Actions.Rules.Where(r => r != rule).ToList()
        }));
    }

    public bool IsIconVisible => true;

    public string IconName { get; }

    public string ElementType { get; }

    public string Mode { get; }

    public string Conditions { get; }

    public string Then { get; }

    public string Actions { get; }

    public ReactiveCommand<Unit, Unit> EditCommand { get; }

    public ReactiveCommand<Unit, Unit> RemoveCommand { get; }
}

public class ManageSynchronizationRulesViewModel : ViewModelBase
{
    public ManageSynchronizationRulesViewModel(ActionService actionService, FlyoutContainerViewModel flyout,
        LocalizationService localizationService)
    {
        // Shared by the add command and each summary's edit action. A null rule opens the editor
        // under the create title; any other rule opens it under the edit title and is passed to
        // the editor.
        void OpenEditor(SynchronizationRule? rule) => flyout.Show(
            rule == null ? "Shell_CreateSynchronizationRule" : "Shell_EditSynchronizationRule",
            new SynchronizationRuleGlobalViewModel(actionService, flyout, localizationService, rule));

        // WhenAnyValue emits the current culture on subscription, so the list is built once at
        // construction. It is built again after each action change or culture change, and every
        // rebuild re-reads all localized strings.
        actionService.Changed.Merge(localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default))
            .Subscribe(_ =>
            {
                SynchronizationRules = actionService.Actions.Rules
                    .Select(rule => new SynchronizationRuleSummaryViewModel(rule, actionService, localizationService,
                        () => OpenEditor(rule)))
                    .ToList();
                // The property has no notifying setter, so the change is raised by hand for the
                // view to pick up the new list.
                this.RaisePropertyChanged(nameof(SynchronizationRules));
            });
        AddSynchronizationRuleCommand = ReactiveCommand.Create(() => OpenEditor(null));
        // Replaces Rules with an empty list and leaves the rest of Actions unchanged.
        ClearSynchronizationRulesCommand = ReactiveCommand.CreateFromTask(() =>
            actionService.UpdateAsync(actionService.Actions with { Rules = [] }));
    }

    public List<SynchronizationRuleSummaryViewModel> SynchronizationRules { get; private set; } = [];

    public ReactiveCommand<Unit, Unit> AddSynchronizationRuleCommand { get; }

    public ReactiveCommand<Unit, Unit> ClearSynchronizationRulesCommand { get; }
}
