using System.Globalization;
using Avalonia.Data.Converters;
using ByteSync.Services.Localizations;

namespace ByteSync.Services.Converters;

/// <summary>
/// The word for "item", singular for a count of 1 (or 0), plural above.
/// </summary>
public class ItemCountToLocalizedTextConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var count = System.Convert.ToInt32(value ?? 0);

        return LocalizationService.Instance![count > 1 ? "ValidationFailure_ItemPlural" : "ValidationFailure_ItemSingular"];
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
