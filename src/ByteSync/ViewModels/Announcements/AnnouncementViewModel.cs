namespace ByteSync.ViewModels.Announcements;

public class AnnouncementViewModel : ViewModelBase
{
}
