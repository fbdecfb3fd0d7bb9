/*
 * Builds the comparison once every inventory is available and shows it a page at a time, narrowed
 * by filter tags. Inventory changes trigger the build only while no items exist, and ending the
 * session drops the items, the error flag and the tags. ComparisonItems filters and rebuilds its
 * row view models on every read, so changes in actions, synchronization progress or the current
 * page only need to raise it. Refresh recomputes the page count on tag, culture and item changes.
 */
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Business.Sessions;
using ByteSync.Services.Actions;
using ByteSync.Services.Comparisons;
using ByteSync.Services.Configurations;
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;
using ByteSync.Services.Misc;
using ByteSync.Services.Sessions;
using ByteSync.Services.Synchronizations;
using ByteSync.ViewModels.Misc;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;
using ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results;

/// <summary>
/// The comparison of every node's inventory, built on each member once all are in, shown a page at a
/// time and narrowed by the filter's tags.
/// </summary>
public class ComparisonResultViewModel : ViewModelBase
{
    public const int PageSize = 20;

    private readonly SessionService _sessionService;
    private readonly InventoryService _inventoryService;
    private readonly LocalizationService _localizationService;
    private readonly ActionService _actionService;
    private readonly SynchronizationService _synchronizationService;
    private List<ComparisonItem>? _items;
    private List<string> _letters = [];

    public ComparisonResultViewModel(InventoryService inventoryService, SessionService sessionService,
        LocalizationService localizationService, ApplicationSettingsService settingsService, ActionService actionService,
        FlyoutContainerViewModel flyout, SynchronizationService synchronizationService)
    {
        _synchronizationService = synchronizationService;
        // The sum of done and failed action ids grows as synchronization proceeds.
        // DistinctUntilChanged drops notices where the sum did not move, so the rows are rebuilt
        // only when it changes.
        synchronizationService.Changed.Select(_ => synchronizationService.Progresses.Values.Sum(p => p.DoneActionIds.Count + p.FailedActionIds.Count))
            .DistinctUntilChanged().Subscribe(_ => this.RaisePropertyChanged(nameof(ComparisonItems)));
        _sessionService = sessionService;
        _inventoryService = inventoryService;
        _localizationService = localizationService;
        _actionService = actionService;
        ManageSynchronizationRules = new ManageSynchronizationRulesViewModel(actionService, flyout, localizationService);
        actionService.Changed.Subscribe(_ => this.RaisePropertyChanged(nameof(ComparisonItems)));
        AddManualActionCommand = ReactiveCommand.Create(() => flyout.Show("Shell_CreateTargetedAction",
            new TargetedActionGlobalViewModel(actionService, flyout, localizationService,
                SelectedItems.Select(i => i.ComparisonItem).ToList())));
        // Removes every targeted action whose key and type match a selected item.
        DeleteManualActionsCommand = ReactiveCommand.CreateFromTask(() => actionService.UpdateAsync(actionService.Actions with
        {
            TargetedActions = actionService.Actions.TargetedActions
                .Where(t => !SelectedItems.Any(i => i.ComparisonItem.Key == t.Key && i.ComparisonItem.Type == t.Type)).ToList()
        }));

        inventoryService.Changed.Subscribe(_ =>
        {
            this.RaisePropertyChanged(nameof(IsWaitingForResults));
            // An existing result is kept, and nothing is built while AllInventories is null.
            if (_items != null || inventoryService.AllInventories is not { } inventories)
            {
                return;
            }

            // A failed build leaves _items null and sets the error flag, which also makes
            // IsWaitingForResults false; by then _letters already holds the new letters.
            try
            {
                _letters = inventories.Select(i => i.Letter).ToList();
                _items = ComparisonBuilder.Build(inventories);
            }
            catch (Exception)
            {
                IsResultLoadingError = true;
            }

            Refresh();
        });
        // Only the change to no session clears the result, so the next session builds afresh.
        sessionService.WhenAnyValue(s => s.Session).Where(s => s == null).Subscribe(_ =>
        {
            _items = null;
            IsResultLoadingError = false;
            FilterTags.Clear();
            Refresh();
        });
        FilterTags.CollectionChanged += (_, _) => Refresh();
        localizationService.WhenAnyValue(l => l.CurrentCulture).Subscribe(_ => Refresh());
        // A page change needs no Refresh, because the page count stays the same.
        PageParameters.WhenAnyValue(p => p.CurrentPage).Subscribe(_ => this.RaisePropertyChanged(nameof(ComparisonItems)));

        OpenSyntaxDocumentationCommand = ReactiveCommand.Create(() =>
            ProcessLauncher.Open(settingsService.Settings.DocumentationUrl ?? settingsService.ServerUrl + "/docs/filter"));
    }

    public bool AreResultsLoaded => _items != null;

    public bool IsResultLoadingError { get; private set; }

    /// <summary>
    /// No result has come yet, and none will come if a member's inventory was cancelled.
    /// </summary>
    public bool IsWaitingForResults => !IsResultLoadingError
                                       && _inventoryService.Progresses.Values.All(p => p.Status != SessionMemberStatuses.InventoryCancelled);

    public ObservableCollection<ComparisonItemViewModel> SelectedItems { get; } = new();

    public ObservableCollection<string> FilterTags { get; } = new();

    /// <summary>
    /// Refuses an empty or repeated tag.
    /// </summary>
    public Func<string, bool> TagFilterValidator => tag => tag.Trim().Length > 0 && !FilterTags.Contains(tag.Trim());

    public PageParameters PageParameters { get; } = new();

    /// <summary>
    /// A tag matches when it occurs anywhere in the key, ignoring case, and an item must match
    /// every tag; with no tags, all items are kept.
    /// </summary>
    public List<ComparisonItem> FilteredItems => (_items ?? [])
        .Where(item => FilterTags.All(tag => item.Key.Contains(tag, StringComparison.OrdinalIgnoreCase)))
        .ToList();

    public List<ComparisonItemViewModel> ComparisonItems
    {
        get
        {
            // The letters of data nodes that have more than one data source, passed on to each
            // row.
            var withParts = _sessionService.DataNodes.Where(n => n.Node.DataSources.Count > 1).Select(n => n.Letter).ToHashSet();

            // Pages start at 1, so page 2 takes items 20 to 39 of the filtered list.
            return FilteredItems.Skip((PageParameters.CurrentPage - 1) * PageSize).Take(PageSize)
                .Select(item => new ComparisonItemViewModel(item, _letters, withParts, _localizationService, _actionService,
                    CanManageActions) { ItemSynchronizationStatusViewModel = SynchronizationStatus(item) })
                .ToList();
        }
    }

    /// <summary>
    /// The key column is named by matching mode: a name in flat mode, a relative path otherwise.
    /// </summary>
    public string PathHeader => _localizationService[_sessionService.Options.MatchingMode == MatchingModes.Flat
        ? "LinkingKeys_Name"
        : "LinkingKeys_RelativePath"];

    public string? Inventory1Name => InventoryName(0);

    public string? Inventory2Name => InventoryName(1);

    public string? Inventory3Name => InventoryName(2);

    public string? Inventory4Name => InventoryName(3);

    public string? Inventory5Name => InventoryName(4);

    public bool IsColumn2Visible => _letters.Count > 1;

    public bool IsColumn3Visible => _letters.Count > 2;

    public bool IsColumn4Visible => _letters.Count > 3;

    public bool IsColumn5Visible => _letters.Count > 4;

    public double GridMinHeight => 400;

    /// <summary>
    /// Only the session's creator may manage actions, and with no session nobody may.
    /// </summary>
    public bool CanManageActions => _sessionService.Session?.IsCreator == true;

    public bool IsCloudProfileSession => _sessionService.Session?.ProfileId != null;

    public ReactiveCommand<Unit, Unit> OpenSyntaxDocumentationCommand { get; }

    public ManageSynchronizationRulesViewModel ManageSynchronizationRules { get; }

    public ReactiveCommand<Unit, Unit> AddManualActionCommand { get; }

    public ReactiveCommand<Unit, Unit> DeleteManualActionsCommand { get; }

    private ItemSynchronizationStatusViewModel SynchronizationStatus(ComparisonItem item)
    {
        var (success, error) = _synchronizationService.StatusOf(item);

        return new ItemSynchronizationStatusViewModel { ShowSyncSuccessStatus = success, ShowSyncErrorStatus = error };
    }

    /// <summary>
    /// A column past the last inventory letter gets null. Otherwise the letter is followed by the
    /// machine name of the data node with that letter, in parentheses.
    /// </summary>
    private string? InventoryName(int index) =>
        index < _letters.Count
            ? $"{_letters[index]} ({_sessionService.DataNodes.FirstOrDefault(n => n.Letter == _letters[index])?.Member.MachineName})"
            : null;

    private void Refresh()
    {
        // This is ceiling division: 41 filtered items give (41 + 19) / 20 = 3 pages, and no items
        // give 0.
        PageParameters.PageCount = (FilteredItems.Count + PageSize - 1) / PageSize;
        // The empty name announces every property, which also makes the view read the rows again.
        this.RaisePropertyChanged(string.Empty);
    }
}
