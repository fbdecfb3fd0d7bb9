namespace ByteSync.ViewModels.Ratings;

public class RatingPromptViewModel : ViewModelBase
{
}
