/*
 * Avalonia view that displays a synchronization rule and is typed to its view model through
 * ReactiveUI.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;

namespace ByteSync.Views.Sessions.Comparisons.Actions;

internal partial class SynchronizationRuleGlobalView : ReactiveUserControl<SynchronizationRuleGlobalViewModel>
{
    public SynchronizationRuleGlobalView()
    {
        // Builds the controls from the paired XAML markup, before activation is set up.
        InitializeComponent();
        
        this.WhenActivated(disposables =>
        {
           
        });
    }
}
