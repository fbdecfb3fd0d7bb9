/*
 * Avalonia user control that displays a ConnectionStatusViewModel, which ReactiveUserControl
 * exposes as its typed ViewModel.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Headers;

namespace ByteSync.Views.Headers;

public partial class ConnectionStatusView : ReactiveUserControl<ConnectionStatusViewModel>
{
    public ConnectionStatusView()
    {
        // Builds the controls declared in the paired AXAML markup; they exist only after this
        // call.
        InitializeComponent();
    }
}
