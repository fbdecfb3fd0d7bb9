/*
 * Shows a member's status as localized text, with the key built from the status name, and whether
 * the member is the local one.
 */
using ByteSync.Business.Sessions;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeStatusViewModel : ViewModelBase
{
    public DataNodeStatusViewModel(SessionMember member, LocalizationService localizationService)
    {
        Status = localizationService[$"SessionMachine_Status_{member.Status}"];
        IsLocalMachine = member.IsLocal;
    }

    public string Status { get; }

    public bool IsLocalMachine { get; }
}
