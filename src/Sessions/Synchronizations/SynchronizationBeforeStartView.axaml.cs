/*
 * Avalonia user control whose view model is typed as SynchronizationBeforeStartViewModel through
 * ReactiveUserControl.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Synchronizations;

namespace ByteSync.Views.Sessions.Synchronizations;

public partial class SynchronizationBeforeStartView : ReactiveUserControl<SynchronizationBeforeStartViewModel>
{
    public SynchronizationBeforeStartView()
    {
        // Loads the paired XAML markup; the view's controls exist only after this call.
        InitializeComponent();
    }
}
