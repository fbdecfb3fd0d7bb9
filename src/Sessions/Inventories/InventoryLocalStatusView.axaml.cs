using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Inventories;

namespace ByteSync.Views.Sessions.Inventories;

/// <summary>
/// Current-state view showing local inventory progress.
/// </summary>
public partial class InventoryLocalStatusView : ReactiveUserControl<InventoryLocalStatusViewModel>
{
    /// <summary>
    /// Parameterless constructor; the XAML loader and designer need it to build the view.
    /// </summary>
    public InventoryLocalStatusView()
    {
        // Loads the axaml markup; the named controls and bindings exist only after this call.
        InitializeComponent();
    }
}
