namespace ByteSync.ViewModels.AccountDetails;

public class AccountDetailsViewModel : ViewModelBase
{
}
