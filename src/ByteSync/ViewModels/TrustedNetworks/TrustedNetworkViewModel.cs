namespace ByteSync.ViewModels.TrustedNetworks;

public class TrustedNetworkViewModel : ViewModelBase
{
}
