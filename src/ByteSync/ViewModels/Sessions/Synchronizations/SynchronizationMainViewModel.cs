namespace ByteSync.ViewModels.Sessions.Synchronizations;

public class SynchronizationMainViewModel : ViewModelBase
{
}
