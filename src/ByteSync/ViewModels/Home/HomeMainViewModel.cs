/*
 * Holds the create and join panels shown together on the home screen.
 */
namespace ByteSync.ViewModels.Home;

public class HomeMainViewModel : ViewModelBase
{
    public HomeMainViewModel(CreateCloudSessionViewModel createCloudSession, JoinCloudSessionViewModel joinCloudSession)
    {
        CreateCloudSession = createCloudSession;
        JoinCloudSession = joinCloudSession;
    }

    public CreateCloudSessionViewModel CreateCloudSession { get; }

    public JoinCloudSessionViewModel JoinCloudSession { get; }
}
