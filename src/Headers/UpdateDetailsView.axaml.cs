/*
 * Avalonia control typed to UpdateDetailsViewModel through ReactiveUI's ReactiveUserControl base.
 */
using Avalonia.ReactiveUI;
using ByteSync.ViewModels.Headers;

namespace ByteSync.Views.Headers;

public partial class UpdateDetailsView : ReactiveUserControl<UpdateDetailsViewModel>
{
    public UpdateDetailsView()
    {
        // Loads the paired AXAML markup into this control.
        this.InitializeComponent();
    }
}
