namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

public class TargetedActionGlobalViewModel : ViewModelBase
{
}
