using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;

namespace ByteSync.Services.Localizations;

/// <summary>
/// {loc:Loc Key} gives the text of Key in the current culture, and follows a change of culture;
/// {loc:Loc Key, True} gives it in upper case.
/// </summary>
public class LocExtension : MarkupExtension
{
    private static readonly IValueConverter UpperCaseConverter =
        new FuncValueConverter<string?, string?>(text => text?.ToUpper(CultureInfo.CurrentCulture));

    public LocExtension(string key) : this(key, false)
    {
    }

    public LocExtension(string key, bool isUpperCase)
    {
        Key = key;
        IsUpperCase = isUpperCase;
    }

    public string Key { get; set; }

    public bool IsUpperCase { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return new Binding($"[{Key}]")
        {
            Source = LocalizationService.Instance,
            Mode = BindingMode.OneWay,
            Converter = IsUpperCase ? UpperCaseConverter : null
        };
    }
}
