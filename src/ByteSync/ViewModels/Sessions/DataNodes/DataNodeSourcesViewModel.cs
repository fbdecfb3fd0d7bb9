/*
 * Lists a data node's sources and adds or removes them through SessionService, keyed by the node's
 * Id. Each source shows a code made of the node's letter and its 1-based position; the second
 * source of node A is A2. Directories and files chosen in the platform pickers are added one at a
 * time, in selection order. The list itself is built once, and these commands do not change it.
 */
using System.Reactive;
using Avalonia.Platform.Storage;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;
using ByteSync.Services.Localizations;
using ByteSync.Services.Misc;
using ByteSync.Services.Sessions;

namespace ByteSync.ViewModels.Sessions.DataNodes;

public record DataSourceViewModel(DataSource DataSource, string Code, string ElementType)
{
    public string Path => DataSource.Path;

    /// <summary>
    /// Opens the source's path with ProcessLauncher.
    /// </summary>
    public ReactiveCommand<Unit, Unit> OpenPathCommand { get; } =
        ReactiveCommand.Create(() => ProcessLauncher.Open(DataSource.Path));
}

public class DataNodeSourcesViewModel : ViewModelBase
{
    private readonly DataNode _dataNode;
    private readonly SessionService _sessionService;

    public DataNodeSourcesViewModel(LetteredDataNode dataNode, bool isEditable, SessionService sessionService,
        LocalizationService localizationService)
    {
        _dataNode = dataNode.Node;
        _sessionService = sessionService;
        IsLocalMachine = dataNode.Member.IsLocal;
        // The caller decides whether adding and removing are offered; nothing here checks it
        // again.
        IsFileSystemSelectionEnabled = isEditable;
        DataSources = _dataNode.DataSources
            .Select((source, i) => new DataSourceViewModel(source, $"{dataNode.Letter}{i + 1}",
                localizationService[source.Type == FileSystemTypes.File ? "General_File" : "General_Directory"]))
            .ToList();

        AddDirectoryCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // Several folders may be chosen; an empty selection adds nothing.
            var folders = await App.StorageProvider!.OpenFolderPickerAsync(new FolderPickerOpenOptions
            {
                Title = localizationService["SessionMachineView_SelectDirectory"],
                AllowMultiple = true
            });
            await AddDataSourcesAsync(folders, FileSystemTypes.Directory);
        });
        AddFileCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var files = await App.StorageProvider!.OpenFilePickerAsync(new FilePickerOpenOptions
            {
                Title = localizationService["SessionMachineView_SelectFiles"],
                AllowMultiple = true
            });
            await AddDataSourcesAsync(files, FileSystemTypes.File);
        });
        // Takes the row's view model as its parameter and removes that row's DataSource from this
        // node.
        RemoveDataSourceCommand = ReactiveCommand.CreateFromTask<DataSourceViewModel>(source =>
            sessionService.RemoveDataSourceAsync(_dataNode.Id, source.DataSource));
    }

    public bool IsLocalMachine { get; }

    public bool IsFileSystemSelectionEnabled { get; }

    public List<DataSourceViewModel> DataSources { get; }

    public ReactiveCommand<Unit, Unit> AddDirectoryCommand { get; }

    public ReactiveCommand<Unit, Unit> AddFileCommand { get; }

    public ReactiveCommand<DataSourceViewModel, Unit> RemoveDataSourceCommand { get; }

    public Task AddDataSourceAsync(string path, FileSystemTypes type) =>
        _sessionService.AddDataSourceAsync(_dataNode.Id, path, type);

    private async Task AddDataSourcesAsync(IEnumerable<IStorageItem> items, FileSystemTypes type)
    {
        foreach (var item in items)
        {
            // Each add is awaited before the next starts. A trailing separator is removed, so
            // "C:\Data\" is added as "C:\Data", while a root keeps its separator.
            await AddDataSourceAsync(Path.TrimEndingDirectorySeparator(item.Path.LocalPath), type);
        }
    }
}
