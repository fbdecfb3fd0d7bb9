namespace ByteSync.ViewModels.TrustedNetworks;

public class AddTrustedClientViewModel : ViewModelBase
{
}
