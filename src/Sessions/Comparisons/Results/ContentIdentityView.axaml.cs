/*
 * Avalonia user control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;

namespace ByteSync.Views.Sessions.Comparisons.Results;

public partial class ContentIdentityView : UserControl
{
    public ContentIdentityView()
    { 
        // Builds the control tree from the paired XAML markup.
        InitializeComponent();
    }
}
