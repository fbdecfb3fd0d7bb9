/*
 * Lists the server's versions newer than the running one and runs an update to a chosen version.
 * The versions are fetched on each connect and kept sorted with raw level keys; the translated
 * texts are built on read and raised again on each fetch or culture change. RunUpdateCommand
 * downloads and unpacks through UpdateService, starts the new copy and shuts this one down. Any
 * failure turns into Error and re-enables the buttons.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Common.Business.Versions;
using ByteSync.Services.Communications;
using ByteSync.Services.Localizations;
using ByteSync.Services.Misc;
using ByteSync.Services.Updates;
using Microsoft.AspNetCore.SignalR.Client;

namespace ByteSync.ViewModels.Headers;

/// <summary>
/// The versions newer than the running one, and the update to one of them.
/// </summary>
public class UpdateDetailsViewModel : ViewModelBase
{
    private readonly LocalizationService _localizationService;
    /// <summary>
    /// Newer versions, newest first, with untranslated levels.
    /// </summary>
    private List<SoftwareVersion> _newerVersions = [];
    private SoftwareVersion? _selectedVersion;
    private bool _isAutoUpdating;
    private string? _progress;
    private string? _error;

    public UpdateDetailsViewModel(ConnectionService connectionService, UpdateService updateService,
        LocalizationService localizationService)
    {
        _localizationService = localizationService;
        // Fixed at construction. Without auto-update, the error text is set at once in the
        // language current at that time.
        CanAutoUpdate = updateService.CanAutoUpdate;
        if (!CanAutoUpdate)
        {
            _error = localizationService["UpdateDetails_AutoUpdateNotSupported"];
        }

        connectionService.WhenAnyValue(c => c.Status)
            .Where(status => status == ConnectionStatuses.Connected)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(async _ =>
            {
                try
                {
                    var versions = await connectionService.HubConnection.InvokeAsync<List<SoftwareVersion>>("GetSoftwareVersions");
                    // Only versions above the running assembly's version are kept, newest first.
                    // Running 1.2.0 with 1.1.0, 1.3.0 and 1.2.1 leaves 1.3.0, then 1.2.1. A
                    // version string that Version.Parse rejects throws and ends in the catch
                    // below.
                    _newerVersions = versions.Where(v => Version.Parse(v.Version) > UpdateService.CurrentVersion)
                        .OrderByDescending(v => Version.Parse(v.Version))
                        .ToList();
                    RaiseTextsChanged();
                }
                catch (Exception)
                {
                    // The link dropped; the versions are asked for again once it is back.
                }
            });
        // The level labels and the singular or plural heading are translated, so a culture change
        // raises them again.
        localizationService.WhenAnyValue(l => l.CurrentCulture).Subscribe(_ => RaiseTextsChanged());

        ShowReleaseNotesCommand = ReactiveCommand.Create<SoftwareVersion>(version =>
            ProcessLauncher.Open(version.ReleaseNotesUrl));
        RunUpdateCommand = ReactiveCommand.CreateFromTask<SoftwareVersion>(async version =>
        {
            // The chosen version, the busy flag and the cleared error are set before the download
            // starts, so the view shows progress for that row.
            SelectedVersion = version;
            IsAutoUpdating = true;
            Error = null;
            try
            {
                // Each reported percent becomes the progress text, for example the translated
                // Downloading text followed by 42 %.
                var folder = await updateService.DownloadAsync(connectionService.ServerUrl, version.Version,
                    new Progress<int>(percent => Progress = $"{localizationService["UpdateDetails_Downloading"]} {percent} %"));
                Progress = localizationService["UpdateDetails_RestartingApplication"];
                // The new copy is started from the unpacked folder before this one shuts down.
                updateService.Start(folder);
                App.Shutdown();
            }
            catch (Exception ex)
            {
                // A failure in the download, unpacking or start shows its message and clears the
                // busy flag, so another try is possible.
                Error = ex.Message;
                IsAutoUpdating = false;
            }
        });
    }

    /// <summary>
    /// Copies are made with the level replaced by its translation. The stored list keeps the raw
    /// level, so a later language can translate it again.
    /// </summary>
    public List<SoftwareVersion> SoftwareVersions => _newerVersions
        .Select(v => v with { Level = _localizationService[$"SoftwareVersionViewModel_{v.Level}"] })
        .ToList();

    public bool HasUpdates => _newerVersions.Count > 0;

    /// <summary>
    /// More than one newer version picks the plural text; one or none picks the singular.
    /// </summary>
    public string AvailableUpdatesMessage =>
        _localizationService[_newerVersions.Count > 1 ? "UpdateDetails_AvailableUpdates" : "UpdateDetails_AvailableUpdate"];

    public bool CanAutoUpdate { get; }

    public SoftwareVersion? SelectedVersion
    {
        get => _selectedVersion;
        private set => this.RaiseAndSetIfChanged(ref _selectedVersion, value);
    }

    public bool IsAutoUpdating
    {
        get => _isAutoUpdating;
        private set => this.RaiseAndSetIfChanged(ref _isAutoUpdating, value);
    }

    public string? Progress
    {
        get => _progress;
        private set => this.RaiseAndSetIfChanged(ref _progress, value);
    }

    public string? Error
    {
        get => _error;
        private set => this.RaiseAndSetIfChanged(ref _error, value);
    }

    public ReactiveCommand<SoftwareVersion, Unit> ShowReleaseNotesCommand { get; }

    public ReactiveCommand<SoftwareVersion, Unit> RunUpdateCommand { get; }

    private void RaiseTextsChanged()
    {
        this.RaisePropertyChanged(nameof(SoftwareVersions));
        this.RaisePropertyChanged(nameof(HasUpdates));
        this.RaisePropertyChanged(nameof(AvailableUpdatesMessage));
    }
}
