/*
 * Avalonia view for SessionSettingsEditViewModel that loads its markup and registers a ReactiveUI
 * activation block that does nothing.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Sessions.Managing;
using ReactiveUI;

namespace ByteSync.Views.Sessions.Managing;

public partial class SessionSettingsEditView : ReactiveUserControl<SessionSettingsEditViewModel>
{
    public SessionSettingsEditView()
    {
        InitializeComponent();

        // The block adds no subscriptions, so nothing is disposed on deactivation.
        this.WhenActivated(disposables =>
        {
        });
    }
}
