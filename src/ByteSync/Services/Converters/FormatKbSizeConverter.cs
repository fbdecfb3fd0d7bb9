using System.Globalization;
using Avalonia.Data.Converters;
using ByteSync.Common.Helpers;
using ByteSync.Services.Localizations;

namespace ByteSync.Services.Converters;

/// <summary>
/// Shows a size in bytes in the largest fitting unit, through the Misc_SizeUnitTemplate_* texts.
/// The optional parameter is "decimalUnits//numberFormat", such as "true//N0": units of 1000
/// instead of 1024, and the number's format instead of the templates' "0.#".
/// </summary>
public class FormatKbSizeConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value == null || value is string)
        {
            return value;
        }

        var parts = (parameter as string ?? "").Split("//");
        var divider = bool.TryParse(parts[0], out var isDecimal) && isDecimal ? 1000 : 1024;
        var (size, unit) = SizeHelper.ToLargestUnit(System.Convert.ToInt64(value), divider);

        var template = LocalizationService.Instance![$"Misc_SizeUnitTemplate_{unit}"];
        if (parts.Length > 1)
        {
            template = template.Replace("0:0.#", "0:" + parts[1]);
        }

        return string.Format(culture, template, size);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
