/*
 * Avalonia control whose ReactiveUserControl base types its ViewModel as
 * TargetedActionGlobalViewModel; the constructor loads the paired markup.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;

namespace ByteSync.Views.Sessions.Comparisons.Actions;

public partial class TargetedActionGlobalView : ReactiveUserControl<TargetedActionGlobalViewModel>
{
    public TargetedActionGlobalView()
    {
        InitializeComponent();
    }
}
