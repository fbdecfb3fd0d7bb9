namespace ByteSync.ViewModels.Sessions.Managing;

public class SessionSettingsEditViewModel : ViewModelBase
{
}
