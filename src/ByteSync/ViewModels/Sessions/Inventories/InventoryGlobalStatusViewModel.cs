/*
 * Sums the inventory progress of every member into one status with an icon, a brush, a text and
 * counters. It also offers an abort after a confirmation. Each value is recomputed from
 * InventoryService.Progresses on every read, and the base class raises the refresh.
 */
using System.Reactive;
using ByteSync.Business;
using ByteSync.Business.Inventories;
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Sessions.Inventories;

/// <summary>
/// The inventory over all members.
/// </summary>
public class InventoryGlobalStatusViewModel : InventoryStatusViewModelBase
{
    public InventoryGlobalStatusViewModel(InventoryService inventoryService, LocalizationService localizationService,
        FlyoutContainerViewModel flyout)
        : base(inventoryService, localizationService)
    {
        AbortInventoryCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel("InventoryProcess_AbortInventory_Title",
                localizationService["InventoryProcess_AbortInventory_Message"], MessageBoxResult.Yes, MessageBoxResult.No));
            // Only Yes aborts; any other answer leaves the inventory running.
            if (answer == MessageBoxResult.Yes)
            {
                await inventoryService.AbortAsync();
            }
        });
    }

    private ICollection<InventoryProgress> Progresses => InventoryService.Progresses.Values;

    /// <summary>
    /// With no progress entries, neither error nor cancellation is found and All holds, so the
    /// outcome is Success.
    /// </summary>
    private string Outcome => Outcome(Progresses.Select(p => p.Status).ToList());

    public bool IsInventoryInProgress => Outcome == "Running";

    public string GlobalMainIcon => Icon(Outcome);

    public object GlobalMainIconBrush => Brush(Outcome);

    public string GlobalMainStatusText => Localization[$"InventoryProcess_Inventory{Outcome}"];

    /// <summary>
    /// Counts analyzed files with and without errors; identification errors are counted separately.
    /// </summary>
    public int GlobalTotalAnalyzed => GlobalAnalyzeSuccess + GlobalAnalyzeErrors;

    public long GlobalProcessedVolume => Progresses.Sum(p => p.ProcessedVolume);

    public int GlobalAnalyzeSuccess => Progresses.Sum(p => p.AnalyzedFiles);

    public int GlobalIdentificationErrors => Progresses.Sum(p => p.IdentificationErrors);

    public int GlobalAnalyzeErrors => Progresses.Sum(p => p.AnalyzeErrors);

    public bool HasErrors => GlobalAnalyzeErrors > 0;

    public bool HasIdentificationErrors => GlobalIdentificationErrors > 0;

    public ReactiveCommand<Unit, Unit> AbortInventoryCommand { get; }
}
