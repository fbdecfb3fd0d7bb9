/*
 * Shared base for inventory status views. It keeps the services, maps a set of member statuses to
 * an outcome, and maps an outcome to an icon and a brush. Derived properties compute on read, so
 * one notification covering every property refreshes them all. That notification is sent on each
 * inventory change and each culture change.
 */
using System.Reactive;
using System.Reactive.Linq;
using Avalonia.Media;
using ByteSync.Business.Sessions;
using ByteSync.Services.Inventories;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.Inventories;

/// <summary>
/// The inventory views' common part: every shown value follows each change of progress and of culture.
/// </summary>
public abstract class InventoryStatusViewModelBase : ViewModelBase
{
    protected InventoryStatusViewModelBase(InventoryService inventoryService, LocalizationService localizationService)
    {
        InventoryService = inventoryService;
        Localization = localizationService;
        // An empty property name tells bindings that all properties changed; WhenAnyValue's first
        // emission also raises it once at construction.
        inventoryService.Changed
            .Merge(localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default))
            .Subscribe(_ => this.RaisePropertyChanged(string.Empty));
    }

    protected InventoryService InventoryService { get; }

    protected LocalizationService Localization { get; }

    /// <summary>
    /// Running, Success, Cancelled or Error, from the statuses of the members concerned.
    /// </summary>
    protected static string Outcome(ICollection<SessionMemberStatuses> statuses) =>
        statuses.Contains(SessionMemberStatuses.InventoryError) ? "Error"
        : statuses.Contains(SessionMemberStatuses.InventoryCancelled) ? "Cancelled"
        : statuses.All(s => s == SessionMemberStatuses.Finished) ? "Success"
        : "Running";

    /// <summary>
    /// Running, and any unknown outcome, show the search icon.
    /// </summary>
    public static string Icon(string outcome) => outcome switch
    {
        "Success" => "RegularCheckCircle",
        "Cancelled" => "RegularMinusCircle",
        "Error" => "RegularErrorCircle",
        _ => "RegularSearch"
    };

    /// <summary>
    /// Success and Running use the accent resource; Cancelled, Error and anything else are shown in
    /// firebrick.
    /// </summary>
    public static IBrush Brush(string outcome) => outcome is "Success" or "Running"
        ? (IBrush)Application.Current!.Resources["AccentTextForeGround"]!
        : Brushes.Firebrick;
}
