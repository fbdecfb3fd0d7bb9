namespace ByteSync.ViewModels.Sessions.Inventories;

public class InventoryGlobalStatusViewModel : ViewModelBase
{
}
