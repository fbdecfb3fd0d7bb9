/*
 * Code-behind for a ReactiveUI user control typed to AccountDetailsViewModel, which loads its XAML
 * layout and registers an empty activation handler.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using ByteSync.ViewModels.AccountDetails;
using Avalonia.ReactiveUI;
using ByteSync.Assets.Resources;
using ByteSync.Business.Misc;
using ByteSync.Common.Business.Misc;
using ByteSync.Common.Helpers;
using ByteSync.Converters;
using ByteSync.Services.Localizations;
using ByteSync.Services.Themes;
using ByteSync.Views.Misc;
using ReactiveUI;
using Icon = ByteSync.Views.Misc.Icon;

namespace ByteSync.Views.AccountDetails;

public partial class AccountDetailsView : ReactiveUserControl<AccountDetailsViewModel>
{
    public AccountDetailsView()
    {
        // Builds the controls declared in the paired XAML, so it must run before any named control
        // is used.
        InitializeComponent();

        // Runs on each activation; anything added to disposables is disposed on deactivation.
        this.WhenActivated(disposables =>
        {
        });
    }
}
