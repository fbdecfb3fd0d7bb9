namespace ByteSync.ViewModels.Lobbies;

public class LobbyMemberViewModel : ViewModelBase
{
}
