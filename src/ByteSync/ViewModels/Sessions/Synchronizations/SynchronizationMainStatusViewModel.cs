namespace ByteSync.ViewModels.Sessions.Synchronizations;

public class SynchronizationMainStatusViewModel : ViewModelBase
{
}
