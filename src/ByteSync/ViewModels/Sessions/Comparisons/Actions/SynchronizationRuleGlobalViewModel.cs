namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

public class SynchronizationRuleGlobalViewModel : ViewModelBase
{
}
