/*
 * Builds the rating prompt's texts once from the current culture and offers a single rating link
 * on the settings' server URL. Each of the three commands ends by closing the flyout: rating first
 * opens the given URL, asking later does nothing else, and declining stores the do-not-ask flag in
 * the settings.
 */
using System.Reactive;
using ByteSync.Services.Configurations;
using ByteSync.Services.Localizations;
using ByteSync.Services.Misc;
using ByteSync.ViewModels.Misc;

namespace ByteSync.ViewModels.Ratings;

public record RatingOption(string Icon, string Label, string Url);

/// <summary>
/// Asks the user to rate the app; "do not ask again" is kept in the settings.
/// </summary>
public class RatingPromptViewModel : ViewModelBase
{
    public RatingPromptViewModel(ApplicationSettingsService settingsService, LocalizationService localizationService,
        FlyoutContainerViewModel flyout)
    {
        // The texts are read only here, so they keep the culture the prompt was built in.
        Message = localizationService["RatingPrompt_Message"];
        AskLaterText = localizationService["RatingPrompt_AskLater"];
        DoNotAskAgainText = localizationService["RatingPrompt_DoNotAskAgain"];
        RatingOptions = [new RatingOption("RegularStar", localizationService["RatingPrompt_RateNow"], settingsService.ServerUrl + "/rating")];
        // The URL comes from the command parameter rather than a field, so each option can pass
        // its own.
        RateCommand = ReactiveCommand.Create<string>(url =>
        {
            ProcessLauncher.Open(url);
            flyout.Close();
        });
        AskLaterCommand = ReactiveCommand.Create(flyout.Close);
        DoNotAskAgainCommand = ReactiveCommand.Create(() =>
        {
            settingsService.Update(settings => settings.DoNotAskRatingAgain = true);
            flyout.Close();
        });
    }

    public string Message { get; }

    public List<RatingOption> RatingOptions { get; }

    public ReactiveCommand<string, Unit> RateCommand { get; }

    public string AskLaterText { get; }

    public ReactiveCommand<Unit, Unit> AskLaterCommand { get; }

    public string DoNotAskAgainText { get; }

    public ReactiveCommand<Unit, Unit> DoNotAskAgainCommand { get; }
}
