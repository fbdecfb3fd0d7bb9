using Avalonia.Controls;

namespace ByteSync.Views.Home;

public partial class JoinCloudSessionView : UserControl
{
    public JoinCloudSessionView()
    {
        InitializeComponent();
    }
}
