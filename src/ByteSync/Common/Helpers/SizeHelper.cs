using ByteSync.Common.Business.Misc;

namespace ByteSync.Common.Helpers;

public static class SizeHelper
{
    /// <summary>
    /// Picks the largest unit in which the size is at least 1, and the size expressed in it.
    /// </summary>
    public static (double Value, SizeUnits Unit) ToLargestUnit(long sizeInBytes, int divider = 1024)
    {
        double value = sizeInBytes;
        var unit = SizeUnits.Byte;
        while (Math.Abs(value) >= divider && unit < SizeUnits.TeraByte)
        {
            value /= divider;
            unit++;
        }

        return (value, unit);
    }
}
