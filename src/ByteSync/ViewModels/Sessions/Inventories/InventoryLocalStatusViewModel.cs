/*
 * Shows the local inventory's outcome, elapsed time and an estimate of its end. All of these are
 * recomputed from InventoryService.LocalProgress on each read.
 */
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.Inventories;

public class InventoryLocalStatusViewModel : InventoryStatusViewModelBase
{
    public InventoryLocalStatusViewModel(InventoryService inventoryService, LocalizationService localizationService)
        : base(inventoryService, localizationService)
    {
    }

    /// <summary>
    /// No local progress yet reads as Running.
    /// </summary>
    private string Outcome => InventoryService.LocalProgress is { } progress ? Outcome([progress.Status]) : "Running";

    public bool IsLocalInventoryInProgress => Outcome == "Running";

    public string LocalMainIcon => Icon(Outcome);

    public object LocalMainIconBrush => Brush(Outcome);

    public string LocalMainStatusText => Localization[$"InventoryProcess_Inventory{Outcome}"];

    public DateTime? StartDateTime => InventoryService.LocalProgress?.StartDateTime;

    /// <summary>
    /// Measured up to the end time when it is set, otherwise up to now, and rounded to whole
    /// seconds.
    /// </summary>
    public TimeSpan ElapsedTime => StartDateTime == null
        ? TimeSpan.Zero
        : TimeSpan.FromSeconds(Math.Round(((InventoryService.LocalProgress!.EndDateTime ?? DateTime.Now) - StartDateTime.Value).TotalSeconds));

    /// <summary>
    /// From the share of the identified volume already analyzed.
    /// </summary>
    public TimeSpan RemainingTime
    {
        get
        {
            var progress = InventoryService.LocalProgress;
            if (progress == null || progress.EndDateTime != null || progress.ProcessedVolume == 0)
            {
                return TimeSpan.Zero;
            }

            // Extrapolates the elapsed time at the current rate. For example, 60 s elapsed with
            // 250 of 1000 bytes processed gives 60 × 750 / 250 = 180 s. The check above returns
            // zero once finished or when nothing is processed, which also prevents a division by
            // zero.
            var remaining = ElapsedTime.TotalSeconds * (progress.IdentifiedVolume - progress.ProcessedVolume) / progress.ProcessedVolume;
            return TimeSpan.FromSeconds(Math.Round(remaining));
        }
    }

    public string EstimatedProcessEndName =>
        Localization[IsLocalInventoryInProgress ? "InventoryProcess_EstimatedEnd" : "InventoryProcess_End"];

    /// <summary>
    /// A recorded end is used as is. Otherwise the end is start plus elapsed plus remaining, which
    /// is null when there is no start.
    /// </summary>
    public DateTime? EstimatedEndDateTime => InventoryService.LocalProgress?.EndDateTime ?? StartDateTime + ElapsedTime + RemainingTime;
}
