/*
 * Avalonia code-behind for a reactive user control typed to LobbyMemberViewModel, loading its
 * markup when constructed.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Lobbies;
using ReactiveUI;

namespace ByteSync.Views.Lobbies;

public partial class LobbyMemberView : ReactiveUserControl<LobbyMemberViewModel>
{
   public LobbyMemberView()
   {
      // Builds the control tree from the paired XAML.
      InitializeComponent();
      
      this.WhenActivated(disposables => { });
   }
}
