/*
 * Avalonia user control whose constructor loads its paired XAML markup when created.
 */
using Avalonia.Controls;

namespace ByteSync.Views.TrustedNetworks;

public partial class TrustedNetworkView : UserControl
{
    public TrustedNetworkView()
    {
        InitializeComponent();
    }
}
