namespace ByteSync.ViewModels.TrustedNetworks;

public class TrustedPublicKeysViewModel : ViewModelBase
{
}
