/*
 * Shows the view model's zoom level as a percentage in a text block, binding it only while the
 * Avalonia control is active.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Avalonia.ReactiveUI;
using ReactiveUI;
using ByteSync.ViewModels.Headers;

namespace ByteSync.Views.Headers;

public partial class GeneralSettingsView : ReactiveUserControl<GeneralSettingsViewModel>
{
	public GeneralSettingsView()
	{
        InitializeComponent(true);
        
        // The binding is disposed on deactivation and rebuilt on each activation; a ZoomLevel of
        // 125 displays as "125 %".
        this.WhenActivated(disposables =>
        {
            // zoom level display binding
            this.OneWayBind(ViewModel,
                    vm => vm.ZoomLevel,
                    v => v.tblZoomLevel.Text,
                    value => $"{value} %")
                .DisposeWith(disposables);
        });
    }
}
