namespace ByteSync.ViewModels.Sessions.Synchronizations;

public class SynchronizationStatisticsViewModel : ViewModelBase
{
}
