/*
 * Edits one atomic condition: a source part, a compared element, an operator allowed for that
 * element, and a destination. The destination is another part or, for dates and sizes, a value
 * typed by hand. Choosing the element rebuilds the operator and destination lists and clears the
 * destination. Choosing the Custom destination shows the date or size fields. ToCondition builds
 * the condition, or returns null while a choice is missing. Load sets the choices back in the
 * order the setters need.
 */
using System.Reactive;
using ByteSync.Business.Actions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

/// <summary>
/// An inventory part offered in a list, or the choice of a value of one's own (Custom).
/// </summary>
public record PartChoice(string Name, string? Part)
{
    public string DisplayName => Name;
}

public class AtomicConditionEditViewModel : ViewModelBase
{
    /// <summary>
    /// The operators allowed for each element. Any element offered must have an entry here, because
    /// the element setter indexes this map directly.
    /// </summary>
    private static readonly Dictionary<ComparisonElements, ConditionOperators[]> Operators = new()
    {
        [ComparisonElements.Content] = [ConditionOperators.Equals, ConditionOperators.NotEquals],
        [ComparisonElements.LastWriteTime] = [ConditionOperators.Equals, ConditionOperators.NotEquals,
            ConditionOperators.IsDateAfter, ConditionOperators.IsDateBefore],
        [ComparisonElements.Size] = [ConditionOperators.Equals, ConditionOperators.NotEquals,
            ConditionOperators.IsSizeGreaterThan, ConditionOperators.IsSizeLessThan],
        [ComparisonElements.Presence] = [ConditionOperators.ExistsOn, ConditionOperators.NotExistsOn],
        [ComparisonElements.Name] = [ConditionOperators.Equals, ConditionOperators.NotEquals]
    };

    private readonly LocalizationService _localizationService;
    private readonly List<PartChoice> _parts;
    private LocalizedChoice<ComparisonElements>? _selectedComparisonElement;

    public AtomicConditionEditViewModel(List<string> parts, LocalizationService localizationService,
        Action<AtomicConditionEditViewModel> remove)
    {
        _localizationService = localizationService;
        _parts = parts.Select(p => new PartChoice(p, p)).ToList();
        SourceOrProperties = _parts;
        ComparisonProperties = LocalizedChoice<ComparisonElements>.All(localizationService, "AtomicConditionEdit");
        // The first size unit is preselected, so a size always has a unit even when none is
        // chosen.
        SizeUnits = LocalizedChoice<SizeUnits>.All(localizationService, "Misc_SizeUnit");
        SelectedSizeUnit = SizeUnits[0];
        SwapSidesCommand = ReactiveCommand.Create(() =>
        {
            // The sides swap only when the destination is a part, since a Custom or empty
            // destination cannot become the source.
            if (SelectedDestination?.Part != null)
            {
                (SelectedSourceOrProperty, SelectedDestination) = (SelectedDestination, SelectedSourceOrProperty);
                this.RaisePropertyChanged(string.Empty);
            }
        });
        RemoveCommand = ReactiveCommand.Create(() => remove(this));
    }

    public List<PartChoice> SourceOrProperties { get; }

    public PartChoice? SelectedSourceOrProperty { get; set; }

    public bool IsDotVisible => true;

    public bool IsSourceTypeComboBoxVisible => true;

    public List<LocalizedChoice<ComparisonElements>> ComparisonProperties { get; }

    public LocalizedChoice<ComparisonElements>? SelectedComparisonElement
    {
        get => _selectedComparisonElement;
        set
        {
            _selectedComparisonElement = value;
            ComparisonOperators = value == null
                ? []
                : LocalizedChoice<ConditionOperators>.All(_localizationService, "AtomicConditionEdit", Operators[value.Value]);
            // The first allowed operator is preselected; for Size that is Equals.
            SelectedComparisonOperator = ComparisonOperators.FirstOrDefault();
            // Only dates and sizes get the Custom entry, whose null Part marks a value typed by
            // hand.
            ConditionDestinations = value?.Value is ComparisonElements.LastWriteTime or ComparisonElements.Size
                ? [.. _parts, new PartChoice(_localizationService["AtomicConditionEdit_Custom"], null)]
                : _parts;
            // The destination is cleared because the old choice may not be in the new list.
            SelectedDestination = null;
            this.RaisePropertyChanged(string.Empty);
        }
    }

    public List<LocalizedChoice<ConditionOperators>> ComparisonOperators { get; private set; } = [];

    public LocalizedChoice<ConditionOperators>? SelectedComparisonOperator { get; set; }

    public List<PartChoice> ConditionDestinations { get; private set; } = [];

    public PartChoice? SelectedDestination
    {
        get => _selectedDestination;
        set
        {
            _selectedDestination = value;
            this.RaisePropertyChanged(nameof(IsDateVisible));
            this.RaisePropertyChanged(nameof(IsSizeVisible));
        }
    }

    private PartChoice? _selectedDestination;

    private ComparisonElements? Element => SelectedComparisonElement?.Value;

    public bool IsDestinationComboBoxVisible => Element != ComparisonElements.Name;

    public bool IsNameVisible => Element == ComparisonElements.Name;

    /// <summary>
    /// This is true only for the Custom entry: the pattern needs a non-null destination whose Part
    /// is null.
    /// </summary>
    public bool IsDateVisible => Element == ComparisonElements.LastWriteTime && SelectedDestination is { Part: null };

    public bool IsSizeVisible => Element == ComparisonElements.Size && SelectedDestination is { Part: null };

    public string? NamePattern { get; set; }

    public DateTimeOffset? SelectedDateTime { get; set; }

    public TimeSpan? SelectedTime { get; set; }

    public decimal? SelectedSize { get; set; }

    public List<LocalizedChoice<SizeUnits>> SizeUnits { get; }

    public LocalizedChoice<SizeUnits> SelectedSizeUnit { get; set; }

    public ReactiveCommand<Unit, Unit> SwapSidesCommand { get; }

    public ReactiveCommand<Unit, Unit> RemoveCommand { get; }

    /// <summary>
    /// The condition, or null while a choice it needs is missing.
    /// </summary>
    public AtomicCondition? ToCondition()
    {
        if (SelectedSourceOrProperty == null || Element == null || SelectedComparisonOperator == null)
        {
            return null;
        }

        var condition = new AtomicCondition(SelectedSourceOrProperty.Part!, Element.Value, SelectedComparisonOperator.Value,
            SelectedDestination?.Part);
        // The arms are tried in order. A Name condition needs a non-empty pattern, and a part as
        // destination is enough on its own. With Custom, the date is the chosen day plus the time
        // (midnight if none), taken as local time and turned into UTC. The size is the number
        // times 1024 to the power of the unit's numeric value, with the fraction cut off; 1.5 at
        // value 1 gives 1536. Anything else gives null.
        return condition switch
        {
            { Element: ComparisonElements.Name } => NamePattern is { Length: > 0 } ? condition with { NamePattern = NamePattern } : null,
            { Destination: not null } => condition,
            _ when IsDateVisible && SelectedDateTime != null =>
                condition with { Date = (SelectedDateTime.Value.Date + (SelectedTime ?? TimeSpan.Zero)).ToUniversalTime() },
            _ when IsSizeVisible && SelectedSize != null =>
                condition with { Size = (long)(SelectedSize.Value * (decimal)Math.Pow(1024, (int)SelectedSizeUnit.Value)) },
            _ => null
        };
    }

    /// <summary>
    /// The element must be set before the operator and the destination, because its setter rebuilds
    /// their lists and clears the destination; in the reverse order both would be lost.
    /// </summary>
    public void Load(AtomicCondition condition)
    {
        SelectedSourceOrProperty = _parts.FirstOrDefault(p => p.Part == condition.Source);
        SelectedComparisonElement = ComparisonProperties.First(c => c.Value == condition.Element);
        SelectedComparisonOperator = ComparisonOperators.First(c => c.Value == condition.Operator);
        SelectedDestination = ConditionDestinations.FirstOrDefault(p => p.Part == condition.Destination);
        NamePattern = condition.NamePattern;
        // The stored date is converted to local time and split into the day and the time of day
        // that the two fields hold.
        SelectedDateTime = condition.Date?.ToLocalTime().Date;
        SelectedTime = condition.Date?.ToLocalTime().TimeOfDay;
        SelectedSize = condition.Size;
        this.RaisePropertyChanged(string.Empty);
    }
}
