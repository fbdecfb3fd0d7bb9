/*
 * Lists the saved profiles as rows and turns each row command into a lobby or profile service
 * call. The rows are rebuilt from the profile service on each change it reports and on each
 * culture change, and the whole list is then replaced and announced. A row counts as managed by
 * this client when the profile's first member has the given client id. Deleting a profile first
 * asks for confirmation in the flyout.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Business;
using ByteSync.Business.Profiles;
using ByteSync.Services.Lobbies;
using ByteSync.Services.Localizations;
using ByteSync.Services.Profiles;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Profiles;

/// <summary>
/// A row of the profiles list; the profile's first member manages its lobby.
/// </summary>
public record ProfileViewModel(Profile Profile, bool IsLobbyManagedByMe)
{
    public string Name => Profile.Name;

    public ProfileTypes Type => Profile.Type;

    public int Members => Profile.Members.Count;

    public DateTime Creation => Profile.Creation;
}

/// <summary>
/// The saved profiles on the home screen: their manager opens their lobby, the other members join it.
/// </summary>
public class ProfilesViewModel : ViewModelBase
{
    public ProfilesViewModel(ProfileService profileService, LobbyService lobbyService, LocalizationService localizationService,
        FlyoutContainerViewModel flyout, string clientId)
    {
        // The rows are made anew on a change of culture too, so that their type and date follow it.
        var cultureChanged = localizationService.WhenAnyValue(l => l.CurrentCulture).Select(_ => Unit.Default);
        profileService.Changed.Merge(cultureChanged).Subscribe(_ =>
        {
            // Profiles has a plain setter that raises nothing, so the view sees the new list only
            // through the notice that follows.
            Profiles = profileService.Profiles
                .Select(p => new ProfileViewModel(p, p.Members[0].ClientId == clientId))
                .ToList();
            this.RaisePropertyChanged(nameof(Profiles));
        });
        // Synchronization and inventory differ only in the lobby mode passed, and
        // JoinProfileCommand passes no mode at all.
        StartProfileSynchronizationCommand = ReactiveCommand.CreateFromTask<ProfileViewModel>(row =>
            lobbyService.JoinAsync(row.Profile, LobbyModes.Synchronization));
        StartProfileInventoryCommand = ReactiveCommand.CreateFromTask<ProfileViewModel>(row =>
            lobbyService.JoinAsync(row.Profile, LobbyModes.Inventory));
        JoinProfileCommand = ReactiveCommand.CreateFromTask<ProfileViewModel>(row => lobbyService.JoinAsync(row.Profile));
        ShowProfileDetailsCommand = ReactiveCommand.Create<ProfileViewModel>(row => lobbyService.ShowDetails(row.Profile));
        DeleteProfileCommand = ReactiveCommand.CreateFromTask<ProfileViewModel>(async row =>
        {
            var answer = await flyout.ShowMessageBoxAsync(new MessageBoxViewModel("ProfilesView_DeleteProfile_Title",
                localizationService["ProfilesView_DeleteProfile_Message"], MessageBoxResult.Yes, MessageBoxResult.No));
            // Any other answer keeps the profile, including null when the flyout is closed or
            // replaced unanswered.
            if (answer == MessageBoxResult.Yes)
            {
                profileService.Delete(row.Profile);
            }
        });
    }

    public List<ProfileViewModel> Profiles { get; private set; } = [];

    public ReactiveCommand<ProfileViewModel, Unit> StartProfileSynchronizationCommand { get; }

    public ReactiveCommand<ProfileViewModel, Unit> StartProfileInventoryCommand { get; }

    public ReactiveCommand<ProfileViewModel, Unit> JoinProfileCommand { get; }

    public ReactiveCommand<ProfileViewModel, Unit> ShowProfileDetailsCommand { get; }

    public ReactiveCommand<ProfileViewModel, Unit> DeleteProfileCommand { get; }
}
