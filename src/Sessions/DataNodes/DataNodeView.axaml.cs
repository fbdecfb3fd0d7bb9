/*
 * Avalonia user control typed to DataNodeViewModel, whose constructor loads the paired XAML
 * layout.
 */
using Avalonia;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.DataNodes;
using ReactiveUI;

namespace ByteSync.Views.Sessions.DataNodes;

public partial class DataNodeView : ReactiveUserControl<DataNodeViewModel>
{
    public DataNodeView()
    {
        InitializeComponent();
    }
}
