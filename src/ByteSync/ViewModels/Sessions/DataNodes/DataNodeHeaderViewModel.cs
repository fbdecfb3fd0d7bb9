/*
 * Gives a data node's letter, machine name and IP address for its header, adding a localized
 * marker to the name when the member is the local one.
 */
using ByteSync.Business.Sessions;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeHeaderViewModel : ViewModelBase
{
    public DataNodeHeaderViewModel(LetteredDataNode dataNode, LocalizationService localizationService)
    {
        Letter = dataNode.Letter;
        MachineName = dataNode.Member.IsLocal
            ? $"{dataNode.Member.MachineName} ({localizationService["SessionMachineView_ThisComputer"]})"
            : dataNode.Member.MachineName;
        IpAddress = dataNode.Member.IpAddress;
    }

    public string Letter { get; }

    public string MachineName { get; }

    public string? IpAddress { get; }
}
