using System.Globalization;

namespace ByteSync.Business.Misc;

/// <summary>
/// A language the app can be shown in, described in that language.
/// </summary>
public record CultureDefinition(string Code)
{
    public string Description
    {
        get
        {
            var name = CultureInfo.GetCultureInfo(Code).NativeName;
            return char.ToUpper(name[0]) + name[1..];
        }
    }

    public override string ToString() => Description;
}
