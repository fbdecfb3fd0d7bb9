namespace ByteSync.ViewModels.Sessions.Synchronizations;

public class SynchronizationBeforeStartViewModel : ViewModelBase
{
}
