/*
 * Avalonia code-behind for a reactive user control typed to the main synchronization view model.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.Views.Sessions.Synchronizations;

public partial class SynchronizationMainView : ReactiveUserControl<SynchronizationMainViewModel>
{
    public SynchronizationMainView()
    {
        InitializeComponent();
    }
}
