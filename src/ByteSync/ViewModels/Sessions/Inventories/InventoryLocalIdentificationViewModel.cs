namespace ByteSync.ViewModels.Sessions.Inventories;

public class InventoryLocalIdentificationViewModel : ViewModelBase
{
}
