namespace ByteSync.ViewModels.Home;

public class HomeMainViewModel : ViewModelBase
{
}
