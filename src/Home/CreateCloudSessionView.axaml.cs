using Avalonia.Controls;

namespace ByteSync.Views.Home;

public partial class CreateCloudSessionView : UserControl
{
    public CreateCloudSessionView()
    {
        InitializeComponent();
    }
}
