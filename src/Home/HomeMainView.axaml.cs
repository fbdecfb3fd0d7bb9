/*
 * Code-behind for the home view, typed to HomeMainViewModel, loading its Avalonia XAML layout.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Home;

namespace ByteSync.Views.Home;

public partial class HomeMainView : ReactiveUserControl<HomeMainViewModel>
{
    public HomeMainView()
    {
        InitializeComponent();

        // Registering even an empty activation block lets ReactiveUI activate the view model.
        this.WhenActivated(disposables => { });
    }
}
