using Avalonia.Controls;

namespace ByteSync.Views.Sessions.DataNodes;

public class DataNodeHeaderView : UserControl
{
}
