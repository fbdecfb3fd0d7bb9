namespace ByteSync.ViewModels.Sessions.Comparisons.Actions;

public class AtomicActionEditViewModel : ViewModelBase
{
}
