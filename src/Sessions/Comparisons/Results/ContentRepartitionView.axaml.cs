/*
 * Avalonia user control whose content is defined entirely in markup.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class ContentRepartitionView : UserControl
{
    public ContentRepartitionView()
    {
        // Builds the controls from the paired markup.
        InitializeComponent();
    }
}
