/*
 * Avalonia user control for synchronization statistics, typed to its view model through
 * ReactiveUI.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.Views.Sessions.Synchronizations;

public partial class SynchronizationStatisticsView : ReactiveUserControl<SynchronizationStatisticsViewModel>
{
    public SynchronizationStatisticsView()
    {
        // Loads the paired AXAML markup; without this call the control has no visual content.
        InitializeComponent();
    }
}
