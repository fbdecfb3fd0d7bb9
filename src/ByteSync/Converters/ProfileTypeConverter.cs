namespace ByteSync.Converters;

/// <summary>
/// Overrides nothing but Prefix; all conversion comes from EnumToLocalizedTextConverter.
/// </summary>
public class ProfileTypeConverter : EnumToLocalizedTextConverter
{
    protected override string Prefix => "ProfileType";
}
