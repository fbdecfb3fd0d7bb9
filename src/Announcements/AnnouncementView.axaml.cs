/*
 * Code-behind for a reactive user control bound to AnnouncementViewModel; the constructor loads
 * its XAML markup, then registers an activation block.
 */
using System.Reactive;
using System.Reactive.Disposables;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Announcements;
using ReactiveUI;

namespace ByteSync.Views.Announcements;

public partial class AnnouncementView : ReactiveUserControl<AnnouncementViewModel>
{
    public AnnouncementView()
    {
        InitializeComponent();

        // Anything added to disposables here is disposed when the view deactivates; the block
        // currently registers nothing.
        this.WhenActivated(disposables =>
        {
        });
    }
}
