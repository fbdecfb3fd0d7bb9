/*
 * Avalonia user control whose constructor builds its layout from the paired markup file.
 */
using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Comparisons.Actions;

public partial class AtomicConditionEditView : UserControl
{
    public AtomicConditionEditView()
    {
        InitializeComponent(true);
    }
}
