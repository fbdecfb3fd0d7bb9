namespace ByteSync.ViewModels.Headers;

public class UpdateDetailsViewModel : ViewModelBase
{
}
