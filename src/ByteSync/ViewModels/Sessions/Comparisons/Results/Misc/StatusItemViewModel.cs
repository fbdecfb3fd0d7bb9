namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

public class StatusItemViewModel : ViewModelBase
{
}
