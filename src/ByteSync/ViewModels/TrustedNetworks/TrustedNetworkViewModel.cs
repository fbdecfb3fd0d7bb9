/*
 * Shows this client's id and displayed public key and the list of trusted keys. It offers deleting
 * a trusted key and renewing the own key pair, both behind a Yes/No question. The question lives
 * in ConfirmationQuestion only while it is open. TrustChanged raises MyPublicKey here, and the
 * list child raises its own list.
 */
using System.Reactive;
using ByteSync.Business;
using ByteSync.Business.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.TrustedNetworks;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.TrustedNetworks;

public class TrustedNetworkViewModel : ViewModelBase
{
    private readonly TrustService _trustService;
    /// <summary>
    /// Set while a question is open and null otherwise.
    /// </summary>
    private MessageBoxViewModel? _confirmationQuestion;

    public TrustedNetworkViewModel(TrustService trustService, LocalizationService localizationService)
    {
        _trustService = trustService;
        TrustedPublicKeys = new TrustedPublicKeysViewModel(trustService);
        // Only MyPublicKey is raised; MyClientId is not.
        trustService.TrustChanged.Subscribe(_ => this.RaisePropertyChanged(nameof(MyPublicKey)));

        DeleteTrustedPublicKeyCommand = ReactiveCommand.CreateFromTask<TrustedPublicKeyItem>(async item =>
        {
            if (await AskAsync("TrustedPublicKeyView_DeleteTrustedPublicKey", localizationService))
            {
                // The key is forgotten by the item's client id.
                trustService.Forget(item.Key.ClientId);
            }
        });
        RenewPublicKeyCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            if (await AskAsync("TrustedPublicKeyView_RenewPublicKey", localizationService))
            {
                await trustService.RenewKeyPairAsync();
            }
        });
    }

    public string MyClientId => _trustService.Settings.ClientId;

    /// <summary>
    /// PublicKey! assumes a key pair exists.
    /// </summary>
    public string MyPublicKey => TrustService.Display(_trustService.Settings.PublicKey!);

    public TrustedPublicKeysViewModel TrustedPublicKeys { get; }

    /// <summary>
    /// The view shows the question while this is set; the private setter raises the change.
    /// </summary>
    public MessageBoxViewModel? ConfirmationQuestion
    {
        get => _confirmationQuestion;
        private set => this.RaiseAndSetIfChanged(ref _confirmationQuestion, value);
    }

    public ReactiveCommand<TrustedPublicKeyItem, Unit> DeleteTrustedPublicKeyCommand { get; }

    public ReactiveCommand<Unit, Unit> RenewPublicKeyCommand { get; }

    /// <summary>
    /// Asks the question of the key prefix (its _Title and _Message) and tells whether the answer was Yes.
    /// </summary>
    private async Task<bool> AskAsync(string keyPrefix, LocalizationService localizationService)
    {
        // The title and message keys are the prefix plus _Title and _Message.
        ConfirmationQuestion = new MessageBoxViewModel(keyPrefix + "_Title", localizationService[keyPrefix + "_Message"],
            MessageBoxResult.Yes, MessageBoxResult.No);
        // Waits until the message box gets a response.
        var answer = await ConfirmationQuestion.WaitForResponse();
        // Cleared after the answer so the question disappears.
        ConfirmationQuestion = null;

        return answer == MessageBoxResult.Yes;
    }
}

/// <summary>
/// Wraps a stored TrustedPublicKey for the list; PublicKey gives the display form of the key.
/// </summary>
public record TrustedPublicKeyItem(TrustedPublicKey Key)
{
    public string ClientId => Key.ClientId;

    public string PublicKey => TrustService.Display(Key.PublicKey);

    public DateTime ValidationDateTimeUtc => Key.ValidationDateTimeUtc;
}
