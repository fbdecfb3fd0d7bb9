/*
 * Avalonia view whose ReactiveUserControl base gives it a typed DataNodeSourcesViewModel.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.DataNodes;

namespace ByteSync.Views.Sessions.DataNodes;

public partial class DataNodeSourcesView : ReactiveUserControl<DataNodeSourcesViewModel>
{
    public DataNodeSourcesView()
    {
        // Loads the paired XAML markup; without it the control shows nothing.
        InitializeComponent();
    }
}
