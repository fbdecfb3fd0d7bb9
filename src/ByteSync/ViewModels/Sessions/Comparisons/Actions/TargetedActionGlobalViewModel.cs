/*
 * Lets the user set one action by hand on the selected comparison items. Saving first needs a
 * complete action. It then validates that action against each item together with the actions the
 * item already has, groups the refusals by message and lists the items in each group. Save stores
 * the action only when nothing is refused, while Save valid items stores it on the accepted items
 * and skips the rest. Reset clears the chosen operator and the warnings.
 */
using System.Reactive;
using ByteSync.Business.Actions;
using ByteSync.Services.Actions;
using ByteSync.Services.Comparisons;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

public record FailureSummary(int Count, string LocalizedMessage, string AffectedItemsTooltip);

/// <summary>
/// An action set by hand on the selected items; saving checks each item and reports those that refuse it.
/// </summary>
public class TargetedActionGlobalViewModel : ViewModelBase
{
    public TargetedActionGlobalViewModel(ActionService actionService, FlyoutContainerViewModel flyout,
        LocalizationService localizationService, List<ComparisonItem> items)
    {
        // A null remove callback hides the delete button, so the single editor stays in place.
        var action = new AtomicActionEditViewModel(actionService.Parts, localizationService, null);
        Actions = [action];
        AffectedItemsTooltipHeader = localizationService["TargetedActionEditionGlobal_AffectedItemsTooltip"];
        ActionIssuesHeaderMessage = localizationService["TargetedActionEditionGlobal_ActionIssues"];
        SaveWarning = localizationService["TargetedActionEditionGlobal_SaveWarning"];

        async Task Save(bool validItemsOnly)
        {
            // An incomplete action shows the warning with an empty failure list.
            if (action.ToAction() is not { } atomicAction)
            {
                FailureSummaries = [];
                ShowWarning = true;
                this.RaisePropertyChanged(string.Empty);
                return;
            }

            var failures = items.Select(item => (Item: item, Failure: ActionEngine.Validate(atomicAction, item,
                    ActionEngine.ActionsOf(item, actionService.Actions).Select(a => a.Action))))
                .ToList();
            // The localized failure text is formatted with the error of the item's source part, if
            // it has one. Items refused with the same resulting text fall into one group, and each
            // summary gives the count and the item keys, one per line.
            FailureSummaries = failures.Where(f => f.Failure != null)
                .GroupBy(f => string.Format(localizationService[f.Failure!], ActionEngine.Part(f.Item, atomicAction.Source)?.Error))
                .Select(g => new FailureSummary(g.Count(), g.Key, string.Join("\n", g.Select(f => f.Item.Key))))
                .ToList();
            // In valid-only mode the warning stays off, so the save below runs even when some
            // items were refused. With no refusal at all, both modes store the action on every
            // item.
            ShowWarning = FailureSummaries.Count > 0 && !validItemsOnly;
            this.RaisePropertyChanged(string.Empty);
            if (!ShowWarning)
            {
                var added = failures.Where(f => f.Failure == null)
                    .Select(f => new TargetedAction(f.Item.Key, f.Item.Type, atomicAction));
                await actionService.UpdateAsync(actionService.Actions with
                {
                    TargetedActions = [.. actionService.Actions.TargetedActions, .. added]
                });
                flyout.Close();
            }
        }

        SaveCommand = ReactiveCommand.CreateFromTask(() => Save(false));
        SaveValidItemsCommand = ReactiveCommand.CreateFromTask(() => Save(true));
        ResetCommand = ReactiveCommand.Create(() =>
        {
            action.SelectedAction = null;
            ShowWarning = false;
            FailureSummaries = [];
            this.RaisePropertyChanged(string.Empty);
        });
        CancelCommand = ReactiveCommand.Create(flyout.Close);
    }

    public List<AtomicActionEditViewModel> Actions { get; }

    public bool CanEditAction => true;

    public bool ShowWarning { get; private set; }

    public string ActionIssuesHeaderMessage { get; }

    public List<FailureSummary> FailureSummaries { get; private set; } = [];

    public string AffectedItemsTooltipHeader { get; }

    public string SaveWarning { get; }

    public bool ShowSaveValidItemsCommand => FailureSummaries.Count > 0;

    public ReactiveCommand<Unit, Unit> SaveCommand { get; }

    public ReactiveCommand<Unit, Unit> SaveValidItemsCommand { get; }

    public ReactiveCommand<Unit, Unit> ResetCommand { get; }

    public ReactiveCommand<Unit, Unit> CancelCommand { get; }
}
