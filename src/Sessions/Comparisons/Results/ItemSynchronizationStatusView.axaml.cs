/*
 * Avalonia user control code-behind whose visual layout comes from markup.
 */
using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class ItemSynchronizationStatusView : UserControl
{
    public ItemSynchronizationStatusView()
    {
        // Builds the controls declared in the companion markup file.
        InitializeComponent();
    }
}
