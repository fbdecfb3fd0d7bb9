/*
 * Shows the local member's identification phase, its outcome and counters, read from
 * InventoryService.LocalProgress on each access.
 */
using ByteSync.Business.Sessions;
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.Inventories;

public class InventoryLocalIdentificationViewModel : InventoryStatusViewModelBase
{
    public InventoryLocalIdentificationViewModel(InventoryService inventoryService, LocalizationService localizationService)
        : base(inventoryService, localizationService)
    {
    }

    /// <summary>
    /// A null progress falls to the default and reads Success. A cancellation counts as Cancelled
    /// only if no file has been analyzed yet; otherwise identification counts as Success.
    /// </summary>
    private string Outcome => InventoryService.LocalProgress?.Status switch
    {
        SessionMemberStatuses.RunningIdentification => "Running",
        SessionMemberStatuses.InventoryCancelled when InventoryService.LocalProgress.AnalyzedFiles == 0 => "Cancelled",
        _ => "Success"
    };

    public bool IsIdentificationRunning => Outcome == "Running";

    public string IdentificationIcon => Icon(Outcome);

    public object IdentificationIconBrush => Brush(Outcome);

    public string IdentificationStatusText => Localization[$"InventoryProcess_Identification{Outcome}"];

    /// <summary>
    /// The counters read zero while there is no local progress.
    /// </summary>
    public int IdentifiedFiles => InventoryService.LocalProgress?.IdentifiedFiles ?? 0;

    public int IdentifiedDirectories => InventoryService.LocalProgress?.IdentifiedDirectories ?? 0;

    public long IdentifiedVolume => InventoryService.LocalProgress?.IdentifiedVolume ?? 0;

    public int IdentificationErrors => InventoryService.LocalProgress?.IdentificationErrors ?? 0;

    public bool HasIdentificationErrors => IdentificationErrors > 0;
}
