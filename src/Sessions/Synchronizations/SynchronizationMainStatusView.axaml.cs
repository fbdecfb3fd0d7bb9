/*
 * Avalonia code-behind for a reactive user control typed to the synchronization status view model.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.Views.Sessions.Synchronizations;

public partial class SynchronizationMainStatusView : ReactiveUserControl<SynchronizationMainStatusViewModel>
{
    public SynchronizationMainStatusView()
    {
        // Builds the control from its paired XAML markup.
        InitializeComponent();
    }
}
