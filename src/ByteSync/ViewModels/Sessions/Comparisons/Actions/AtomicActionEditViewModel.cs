/*
 * Edits one atomic action: an operator chosen among every ActionOperatorTypes value, plus a source
 * and a destination picked from the same inventory parts. The visibility flags follow the
 * operator: the three copy operators show a source and a destination, DoNothing shows neither, and
 * any other operator shows only a destination. ToAction turns the choices into an AtomicAction,
 * and Load fills them back from one.
 */
using System.Reactive;
using ByteSync.Business.Actions;
using ByteSync.Common.Business.Synchronizations;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

public class AtomicActionEditViewModel : ViewModelBase
{
    private LocalizedChoice<ActionOperatorTypes>? _selectedAction;

    public AtomicActionEditViewModel(List<string> parts, LocalizationService localizationService,
        Action<AtomicActionEditViewModel>? remove)
    {
        Actions = LocalizedChoice<ActionOperatorTypes>.All(localizationService, "AtomicActionEdit");
        Sources = parts.Select(p => new PartChoice(p, p)).ToList();
        // Destinations is the very same list as Sources, so both sides pick from the same
        // PartChoice objects.
        Destinations = Sources;
        ShowDeleteButton = remove != null;
        SwapSidesCommand = ReactiveCommand.Create(() =>
        {
            (SelectedSource, SelectedDestination) = (SelectedDestination, SelectedSource);
            // Both selected sides are plain auto-properties that raise nothing, so an
            // all-properties notice is what lets the view show the swap.
            this.RaisePropertyChanged(string.Empty);
        });
        RemoveCommand = ReactiveCommand.Create(() => remove?.Invoke(this));
    }

    public List<LocalizedChoice<ActionOperatorTypes>> Actions { get; }

    public LocalizedChoice<ActionOperatorTypes>? SelectedAction
    {
        get => _selectedAction;
        set
        {
            _selectedAction = value;
            // Every visibility flag derives from the operator, so all properties are announced.
            this.RaisePropertyChanged(string.Empty);
        }
    }

    public List<PartChoice> Sources { get; }

    public PartChoice? SelectedSource { get; set; }

    public List<PartChoice> Destinations { get; }

    public PartChoice? SelectedDestination { get; set; }

    private bool IsCopy => SelectedAction?.Value is ActionOperatorTypes.Copy or ActionOperatorTypes.CopyContent
        or ActionOperatorTypes.CopyDate;

    public bool IsSourceVisible => IsCopy;

    public bool IsDestinationVisible => SelectedAction != null && SelectedAction.Value != ActionOperatorTypes.DoNothing;

    public bool IsDestinationToVisible => IsCopy;

    public bool IsDestinationOnVisible => IsDestinationVisible && !IsCopy;

    public bool ShowDeleteButton { get; }

    public ReactiveCommand<Unit, Unit> SwapSidesCommand { get; }

    public ReactiveCommand<Unit, Unit> RemoveCommand { get; }

    /// <summary>
    /// The action, or null while a choice it needs is missing.
    /// </summary>
    public AtomicAction? ToAction()
    {
        if (SelectedAction == null || (IsSourceVisible && SelectedSource == null) || (IsDestinationVisible && SelectedDestination == null))
        {
            return null;
        }

        // A part is kept only where its box is shown. For example, after switching from Copy to an
        // operator that shows only a destination, a source chosen earlier is dropped.
        return new AtomicAction(SelectedAction.Value, IsSourceVisible ? SelectedSource!.Part : null,
            IsDestinationVisible ? SelectedDestination!.Part : null);
    }

    public void Load(AtomicAction action)
    {
        SelectedAction = Actions.First(a => a.Value == action.Operator);
        SelectedSource = Sources.FirstOrDefault(p => p.Part == action.Source);
        SelectedDestination = Destinations.FirstOrDefault(p => p.Part == action.Destination);
        this.RaisePropertyChanged(string.Empty);
    }
}
