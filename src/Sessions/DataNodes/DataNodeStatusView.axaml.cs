/*
 * Reactive Avalonia control whose typed view model is a DataNodeStatusViewModel.
 */
using ByteSync.ViewModels.Sessions.DataNodes;
using Avalonia.ReactiveUI;

namespace ByteSync.Views.Sessions.DataNodes;

public partial class DataNodeStatusView : ReactiveUserControl<DataNodeStatusViewModel> 
{
    public DataNodeStatusView()
    {
        // Loads the control's paired XAML markup.
        InitializeComponent();
    }
}
