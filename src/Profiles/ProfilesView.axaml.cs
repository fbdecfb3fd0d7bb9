/*
 * Avalonia control bound to a ProfilesViewModel; it loads its markup, then registers for
 * ReactiveUI activation.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Profiles;
using ReactiveUI;

namespace ByteSync.Views.Profiles;

public partial class ProfilesView : ReactiveUserControl<ProfilesViewModel>
{
    public ProfilesView()
    {
        InitializeComponent();

        this.WhenActivated(disposables =>
        {
        });
    }
}
