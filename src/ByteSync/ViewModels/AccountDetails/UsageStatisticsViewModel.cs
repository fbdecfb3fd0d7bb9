/*
 * Turns the account's monthly byte counts into display rows with a translated month label. Items
 * is rebuilt on every read, from the current months and the current language. A new Months list or
 * a culture change raises Items, so the view reads it again.
 */
using System.Globalization;
using ByteSync.Common.Business.Accounts;
using ByteSync.Services.Localizations;

namespace ByteSync.ViewModels.AccountDetails;

/// <summary>
/// One display row: the translated month label and that month's byte count.
/// </summary>
public record MonthlyUsageItem(string Month, long Bytes);

/// <summary>
/// The bytes the server counted for the account, by month.
/// </summary>
public class UsageStatisticsViewModel : ViewModelBase
{
    /// <summary>
    /// Indexed by month number minus one. Month 3 gives index 2, "March", and so the key
    /// General_March.
    /// </summary>
    private static readonly string[] MonthKeys =
    [
        "January", "February", "March", "April", "May", "June", "July", "August", "September", "October",
        "November", "December"
    ];

    private readonly LocalizationService _localizationService;
    private List<MonthlyUsage> _months = [];

    public UsageStatisticsViewModel(LocalizationService localizationService)
    {
        _localizationService = localizationService;
        // The labels depend on the language, so a culture change forces Items to be rebuilt.
        localizationService.WhenAnyValue(l => l.CurrentCulture)
            .Subscribe(_ => this.RaisePropertyChanged(nameof(Items)));
    }

    public List<MonthlyUsage> Months
    {
        get => _months;
        set
        {
            _months = value;
            this.RaisePropertyChanged(nameof(Items));
        }
    }

    /// <summary>
    /// Each usage month must be exactly "yyyy-MM" in the invariant culture, or ParseExact throws
    /// while the list is built.
    /// </summary>
    public List<MonthlyUsageItem> Items => _months.Select(usage =>
    {
        var month = DateTime.ParseExact(usage.Month, "yyyy-MM", CultureInfo.InvariantCulture);
        var text = string.Format(_localizationService["General_MonthYearColon"],
            _localizationService[$"General_{MonthKeys[month.Month - 1]}"], month.Year);

        // The translated format may carry leading or trailing spaces, which are trimmed from the
        // label.
        return new MonthlyUsageItem(text.Trim(), usage.Bytes);
    }).ToList();
}
