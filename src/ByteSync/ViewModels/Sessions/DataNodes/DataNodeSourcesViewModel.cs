namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeSourcesViewModel : ViewModelBase
{
}
