/*
 * Runs one side of a mutual key check with another client. It shows both ids and displayed public
 * keys, and a safety key derived from both keys that the user can copy or check against the
 * clipboard. Local validate and reject store the decision, conclude, then send it as
 * "TrustDecision" to the other client. The other side's decision arrives through OnOtherDecision.
 * Every decision goes through Conclude, which settles Result once and trusts the other key only if
 * both validated.
 */
using System.Reactive;
using System.Reactive.Linq;
using ByteSync.Services.TrustedNetworks;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.TrustedNetworks;

/// <summary>
/// Carries CurrentClientIndex and ClientsCount; this class only stores and exposes it.
/// </summary>
public record TrustDataParameters(int CurrentClientIndex, int ClientsCount);

/// <summary>
/// One side of the key check between a joiner and a member: both compare the safety key, then each
/// validates or rejects; the other key is trusted once both validated.
/// </summary>
public class AddTrustedClientViewModel : ViewModelBase
{
    /// <summary>
    /// Completes once; a later TrySetResult is ignored, so the first outcome stands.
    /// </summary>
    private readonly TaskCompletionSource<bool> _result = new();
    /// <summary>
    /// Captures the other id and key so Conclude can trust them without keeping them in fields.
    /// </summary>
    private readonly Action _trustOther;
    /// <summary>
    /// Null until a decision is made on that side.
    /// </summary>
    private bool? _myDecision;
    private bool? _otherDecision;

    public AddTrustedClientViewModel(TrustService trustService, FlyoutContainerViewModel flyout, string otherClientId,
        string otherPublicKey, bool isJoinerSide, TrustDataParameters trustDataParameters)
    {
        var settings = trustService.Settings;
        IsJoinerSide = isJoinerSide;
        TrustDataParameters = trustDataParameters;
        MyClientId = settings.ClientId;
        // PublicKey! assumes this client already has a key pair.
        MyPublicKey = TrustService.Display(settings.PublicKey!);
        OtherClientId = otherClientId;
        OtherClientKey = TrustService.Display(otherPublicKey);
        // Built from both keys; SafetyKey joins the parts with single spaces.
        SafetyKeyParts = TrustService.SafetyKeyParts(settings.PublicKey!, otherPublicKey);
        _trustOther = () => trustService.Trust(otherClientId, otherPublicKey);

        CopyToClipboardCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // Try turns any exception into false, so a clipboard failure shows the error flag
            // instead of failing the command.
            var isCopied = await Try(() => App.Clipboard!.SetTextAsync(SafetyKey));
            IsCopyToClipboardOK = isCopied;
            IsCopyToClipboardError = !isCopied;
            RaiseStateChanged();
        });
        CheckClipboardCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            string? text = null;
            // If reading fails, text stays null and the check below fails.
            await Try(async () => text = await App.Clipboard!.GetTextAsync());
            // The clipboard text is trimmed and must equal the space-joined key exactly.
            IsClipboardCheckOK = text?.Trim() == SafetyKey;
            IsClipboardCheckError = !IsClipboardCheckOK;
            RaiseStateChanged();
        });
        ValidateClientCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // The decision is recorded and concluded before sending, so the local state does not
            // wait for the send.
            _myDecision = true;
            Conclude();
            await trustService.SendAsync(otherClientId, "TrustDecision", true);
        });
        RejectClientCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            _myDecision = false;
            Conclude();
            await trustService.SendAsync(otherClientId, "TrustDecision", false);
        });
        CancelCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            // Cancel is a rejection, sent to the other side, followed by closing the flyout.
            await RejectClientCommand.Execute();
            flyout.Close();
        });
    }

    public bool IsJoinerSide { get; }

    public TrustDataParameters TrustDataParameters { get; }

    public string MyClientId { get; }

    public string MyPublicKey { get; }

    public string OtherClientId { get; }

    public string OtherClientKey { get; }

    public string[] SafetyKeyParts { get; }

    public bool IsCopyToClipboardOK { get; private set; }

    public bool IsCopyToClipboardError { get; private set; }

    public bool IsClipboardCheckOK { get; private set; }

    public bool IsClipboardCheckError { get; private set; }

    /// <summary>
    /// Waiting only after a local validation while the other answer is still missing.
    /// </summary>
    public bool IsWaitingForOtherParty => _myDecision == true && _otherDecision == null;

    public bool ShowSuccess => _myDecision == true && _otherDecision == true;

    /// <summary>
    /// Either rejection shows the error, even if the other side validated.
    /// </summary>
    public bool ShowError => _myDecision == false || _otherDecision == false;

    /// <summary>
    /// True once both sides validated, false once either rejected.
    /// </summary>
    public Task<bool> Result => _result.Task;

    public ReactiveCommand<Unit, Unit> CopyToClipboardCommand { get; }

    public ReactiveCommand<Unit, Unit> CheckClipboardCommand { get; }

    public ReactiveCommand<Unit, Unit> ValidateClientCommand { get; }

    public ReactiveCommand<Unit, Unit> RejectClientCommand { get; }

    public ReactiveCommand<Unit, Unit> CancelCommand { get; }

    private string SafetyKey => string.Join(" ", SafetyKeyParts);

    /// <summary>
    /// May be called before the local decision. A rejection then settles Result as false at once,
    /// while a validation waits for the local decision.
    /// </summary>
    public void OnOtherDecision(bool isValidated)
    {
        _otherDecision = isValidated;
        Conclude();
    }

    private void Conclude()
    {
        // The outcome is set once; the other key is trusted only when both users validated.
        if ((ShowSuccess || ShowError) && _result.TrySetResult(ShowSuccess) && ShowSuccess)
        {
            // Runs at most once because TrySetResult succeeds only once. Both true trusts the key;
            // true with false settles false with no trust.
            _trustOther();
        }

        RaiseStateChanged();
    }

    private void RaiseStateChanged()
    {
        // All seven state flags are raised together, whichever one changed.
        foreach (var name in new[] { nameof(IsWaitingForOtherParty), nameof(ShowSuccess), nameof(ShowError),
                     nameof(IsCopyToClipboardOK), nameof(IsCopyToClipboardError), nameof(IsClipboardCheckOK),
                     nameof(IsClipboardCheckError) })
        {
            this.RaisePropertyChanged(name);
        }
    }

    /// <summary>
    /// Returns true if the action completed and false if it threw any exception.
    /// </summary>
    private static async Task<bool> Try(Func<Task> action)
    {
        try
        {
            await action();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
