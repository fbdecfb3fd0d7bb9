/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Synchronizations;

public partial class SynchronizationConfirmationView : UserControl
{
    public SynchronizationConfirmationView()
    {
        // Without this call the control shows nothing from its markup.
        InitializeComponent();
    }
}
