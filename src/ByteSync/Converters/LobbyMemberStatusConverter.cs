namespace ByteSync.Converters;

/// <summary>
/// Overrides nothing but Prefix; all conversion comes from EnumToLocalizedTextConverter.
/// </summary>
public class LobbyMemberStatusConverter : EnumToLocalizedTextConverter
{
    protected override string Prefix => "LobbyMemberStatus";
}
