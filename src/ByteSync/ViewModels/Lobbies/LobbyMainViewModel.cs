namespace ByteSync.ViewModels.Lobbies;

public class LobbyMainViewModel : ViewModelBase
{
}
