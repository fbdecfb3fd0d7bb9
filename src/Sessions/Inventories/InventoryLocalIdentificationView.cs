/*
 * Avalonia user control whose layout comes from its markup, bound to the local identification view
 * model.
 */
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Inventories;

namespace ByteSync.Views.Sessions.Inventories;

public partial class InventoryLocalIdentificationView : ReactiveUserControl<InventoryLocalIdentificationViewModel>
{
    public InventoryLocalIdentificationView()
    {
        // Loads the markup-defined controls, so it must run before any named control is used.
        InitializeComponent();
    }
}
