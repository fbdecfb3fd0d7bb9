namespace ByteSync.Common.Business.Misc;

/// <summary>
/// In ascending order: each unit is the previous one times the divider (1024, or 1000 for decimal units).
/// </summary>
public enum SizeUnits
{
    Byte,
    KiloByte,
    MegaByte,
    GigaByte,
    TeraByte
}
