/*
 * Avalonia reactive user control whose view model is typed as InventoryGlobalStatusViewModel.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Inventories;

namespace ByteSync.Views.Sessions.Inventories;

public partial class InventoryGlobalStatusView : ReactiveUserControl<InventoryGlobalStatusViewModel>
{
    public InventoryGlobalStatusView()
    {
        // Loads the layout from the paired XAML markup into this control.
        InitializeComponent();
    }
}
