/*
 * Assembles a data node's header, sources and status views and the command that adds a node.
 */
using System.Reactive;
using Avalonia.Media;
using ByteSync.Business.Sessions;
using ByteSync.Services.Localizations;
using ByteSync.Services.Sessions;

namespace ByteSync.ViewModels.Sessions.DataNodes;

public class DataNodeViewModel : ViewModelBase
{
    public DataNodeViewModel(LetteredDataNode dataNode, SessionService sessionService, LocalizationService localizationService)
    {
        var member = dataNode.Member;
        // Only the local member, while waiting for start, may edit its sources and add nodes.
        var isEditable = member.IsLocal && member.Status == SessionMemberStatuses.WaitingForStart;

        HeaderViewModel = new DataNodeHeaderViewModel(dataNode, localizationService);
        SourcesViewModel = new DataNodeSourcesViewModel(dataNode, isEditable, sessionService, localizationService);
        StatusViewModel = new DataNodeStatusViewModel(member, localizationService);
        // The background comes from application resources; a resource that is not a brush gives
        // null.
        MainGridBrush = Application.Current!.Resources[member.IsLocal ? "CurrentMemberBackGround" : "OtherMemberBackGround"] as IBrush;
        // Only the member's last node shows the add button, so a member with several nodes shows a
        // single button.
        ShowAddButton = isEditable && member.DataNodes[^1] == dataNode.Node;
        AddDataNodeCommand = ReactiveCommand.CreateFromTask(sessionService.AddDataNodeAsync);
    }

    public DataNodeHeaderViewModel HeaderViewModel { get; }

    public DataNodeSourcesViewModel SourcesViewModel { get; }

    public DataNodeStatusViewModel StatusViewModel { get; }

    public IBrush? MainGridBrush { get; }

    public bool ShowAddButton { get; }

    public ReactiveCommand<Unit, Unit> AddDataNodeCommand { get; }
}
