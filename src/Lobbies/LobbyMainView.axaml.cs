/*
 * Loads the lobby's main screen markup and exposes it as a ReactiveUI view of LobbyMainViewModel.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Lobbies;
using ReactiveUI;

namespace ByteSync.Views.Lobbies;

public partial class LobbyMainView : ReactiveUserControl<LobbyMainViewModel>
{
    public LobbyMainView()
    {
        InitializeComponent();
        
        // The activation block adds no subscriptions, so deactivation has nothing to dispose.
        this.WhenActivated(disposables => { });
    }
}
