using System.Reactive;
using ByteSync.Business;

namespace ByteSync.ViewModels.Misc;

/// <summary>
/// A question or a notice shown in the flyout; WaitForResponse gives the button the user chose, or
/// null when the flyout was closed without an answer.
/// </summary>
public class MessageBoxViewModel : ViewModelBase
{
    private readonly TaskCompletionSource<MessageBoxResult?> _response = new();

    public MessageBoxViewModel(string titleKey, string? message, params MessageBoxResult[] buttons)
    {
        TitleKey = titleKey;
        Message = message;
        ShowOK = buttons.Contains(MessageBoxResult.OK);
        ShowYesNo = buttons.Contains(MessageBoxResult.Yes);
        ShowCancel = buttons.Contains(MessageBoxResult.Cancel);

        OKButtonCommand = ReactiveCommand.Create(() => SetResponse(MessageBoxResult.OK));
        AnyButtonCommand = ReactiveCommand.Create<MessageBoxResult>(result => SetResponse(result));
    }

    public string TitleKey { get; }

    public string? Message { get; }

    public object? MessageContent { get; init; }

    public bool ShowOK { get; }

    public bool ShowYesNo { get; }

    public bool ShowCancel { get; }

    public ReactiveCommand<Unit, Unit> OKButtonCommand { get; }

    public ReactiveCommand<MessageBoxResult, Unit> AnyButtonCommand { get; }

    public Task<MessageBoxResult?> WaitForResponse() => _response.Task;

    public void SetResponse(MessageBoxResult? result) => _response.TrySetResult(result);
}
