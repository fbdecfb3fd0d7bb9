/*
 * An Avalonia control that loads its markup and shows a FlyoutContainerViewModel.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Misc;
using ReactiveUI;

namespace ByteSync.Views.Misc;

public partial class FlyoutContainerView : ReactiveUserControl<FlyoutContainerViewModel>
{
    public FlyoutContainerView()
    {
        InitializeComponent();
        // The activation block is empty, so nothing is tracked or disposed on deactivation.
        this.WhenActivated(disposables => { });
    }
}
