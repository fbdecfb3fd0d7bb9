using System.Globalization;
using Avalonia.Data.Converters;
using ByteSync.Services.Localizations;

namespace ByteSync.Converters;

/// <summary>
/// Shows an enum value as the text of the key "{Prefix}_{value}".
/// </summary>
public abstract class EnumToLocalizedTextConverter : IValueConverter
{
    protected abstract string Prefix { get; }

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value == null ? null : LocalizationService.Instance![$"{Prefix}_{value}"];
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
