using Avalonia.Controls;

namespace ByteSync.Views.Sessions.DataNodes;

public partial class DataNodeHeaderView : UserControl
{
    public DataNodeHeaderView()
    {
        // Loads the control's markup; named parts exist only after this call.
        InitializeComponent();
    }
}
