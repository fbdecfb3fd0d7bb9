using System.Reactive.Disposables;
using Avalonia.Media;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels;

namespace ByteSync.Views;

public partial class MainWindow : ReactiveWindow<MainWindowViewModel>
{
    public MainWindow()
    {
        InitializeComponent();

        // Zoom scales the whole window content.
        this.WhenActivated(disposables =>
        {
            this.OneWayBind(ViewModel,
                    vm => vm.GeneralSettings.ZoomLevel,
                    v => v.ZoomControl.LayoutTransform,
                    zoomLevel => new ScaleTransform(zoomLevel / 100d, zoomLevel / 100d))
                .DisposeWith(disposables);
        });
    }
}
