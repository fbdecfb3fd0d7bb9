/*
 * Picks one of two configurable cursor shapes from a bound boolean, and converts in one direction
 * only.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Input;

namespace ByteSync.Services.Converters;

public class BooleanToCursorConverter : IValueConverter
{
    public StandardCursorType True { get; set; }

    public StandardCursorType False { get; set; }

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Only a boxed true selects True; false, null or any other value selects False.
        return new Cursor(value is true ? True : False);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
