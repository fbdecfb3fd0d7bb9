namespace ByteSync.ViewModels.Profiles;

public class ProfilesViewModel : ViewModelBase
{
}
