/*
 * Avalonia user control code-behind whose constructor builds the control's visual content from its
 * paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media.Immutable;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Markup.Xaml.Styling;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class SynchronizationActionView : UserControl
{
    public SynchronizationActionView()
    {
        // Without this call the markup is never loaded and the control shows nothing.
        InitializeComponent();
    }
}
