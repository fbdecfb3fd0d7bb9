/*
 * Keeps one view model as flyout content, with a title key whose text is looked up in the current
 * culture on each read. Show and Close first answer any message box still shown with null, so that
 * its waiting caller resumes, and then replace or clear the content. ShowMessageBoxAsync shows a
 * box, awaits the answer and closes the flyout afterwards.
 */
using System.Reactive;
using ByteSync.Business;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.Misc;

/// <summary>
/// The flyout layer over the right side of the main window: one view model at a time, under a
/// localized title.
/// </summary>
public class FlyoutContainerViewModel : ViewModelBase
{
    private readonly LocalizationService _localizationService;
    private string? _titleKey;
    private ViewModelBase? _content;

    public FlyoutContainerViewModel(LocalizationService localizationService)
    {
        _localizationService = localizationService;
        // The title is never cached, so a culture change only needs a change notice for the view
        // to fetch the new text.
        _localizationService.WhenAnyValue(l => l.CurrentCulture)
            .Subscribe(_ => this.RaisePropertyChanged(nameof(Title)));

        CloseCommand = ReactiveCommand.Create(Close);
    }

    public string? Title => _titleKey == null ? null : _localizationService[_titleKey];

    public ViewModelBase? Content
    {
        get => _content;
        private set
        {
            this.RaiseAndSetIfChanged(ref _content, value);
            this.RaisePropertyChanged(nameof(IsFlyoutVisible));
        }
    }

    public bool IsFlyoutVisible => Content != null;

    public ReactiveCommand<Unit, Unit> CloseCommand { get; }

    public void Show(string titleKey, ViewModelBase content)
    {
        (Content as MessageBoxViewModel)?.SetResponse(null);
        _titleKey = titleKey;
        Content = content;
        this.RaisePropertyChanged(nameof(Title));
    }

    public async Task<MessageBoxResult?> ShowMessageBoxAsync(MessageBoxViewModel messageBox)
    {
        Show(messageBox.TitleKey, messageBox);
        var result = await messageBox.WaitForResponse();
        // Another Show may have replaced the box during the await, and closing then would remove
        // that newer content.
        if (Content == messageBox)
        {
            Close();
        }

        return result;
    }

    public void Close()
    {
        (Content as MessageBoxViewModel)?.SetResponse(null);
        _titleKey = null;
        Content = null;
        this.RaisePropertyChanged(nameof(Title));
    }
}
