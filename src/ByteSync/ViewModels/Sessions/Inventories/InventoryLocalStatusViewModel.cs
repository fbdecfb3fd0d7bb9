namespace ByteSync.ViewModels.Sessions.Inventories;

public class InventoryLocalStatusViewModel : ViewModelBase
{
}
