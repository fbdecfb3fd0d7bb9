namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeStatusViewModel : ViewModelBase
{
}
