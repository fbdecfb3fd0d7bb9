namespace ByteSync.ViewModels.Headers;

public class ConnectionStatusViewModel : ViewModelBase
{
}
