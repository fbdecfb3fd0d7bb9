/*
 * Exposes the trusted public keys from the trust settings as list items and raises the list again
 * on each TrustChanged.
 */
using ByteSync.Services.TrustedNetworks;

namespace ByteSync.ViewModels.TrustedNetworks;

public class TrustedPublicKeysViewModel : ViewModelBase
{
    private readonly TrustService _trustService;

    public TrustedPublicKeysViewModel(TrustService trustService)
    {
        _trustService = trustService;
        trustService.TrustChanged.Subscribe(_ => this.RaisePropertyChanged(nameof(TrustedPublicKeys)));
    }

    /// <summary>
    /// A new list of items is built on every read.
    /// </summary>
    public List<TrustedPublicKeyItem> TrustedPublicKeys =>
        _trustService.Settings.TrustedPublicKeys.Select(key => new TrustedPublicKeyItem(key)).ToList();
}
