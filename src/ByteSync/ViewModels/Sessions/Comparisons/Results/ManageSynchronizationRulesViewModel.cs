namespace ByteSync.ViewModels.Sessions.Comparisons.Results;

public class ManageSynchronizationRulesViewModel : ViewModelBase
{
}
