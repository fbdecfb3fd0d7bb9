/*
 * Avalonia view whose ViewModel property is typed as AtomicActionEditViewModel through
 * ReactiveUserControl.
 */
using System.Reactive.Disposables;
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using ReactiveUI;
using ByteSync.ViewModels.Sessions.Comparisons.Actions;

namespace ByteSync.Views.Sessions.Comparisons.Actions;

public partial class AtomicActionEditView : ReactiveUserControl<AtomicActionEditViewModel>
{
    public AtomicActionEditView()
    {
        // Loads the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
