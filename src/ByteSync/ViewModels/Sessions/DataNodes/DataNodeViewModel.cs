namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeViewModel : ViewModelBase
{
}
