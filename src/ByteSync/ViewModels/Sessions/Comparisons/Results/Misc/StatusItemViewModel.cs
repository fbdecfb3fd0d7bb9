using Avalonia.Media;

namespace ByteSync.ViewModels.Sessions.Comparisons.Results.Misc;

/// <summary>
/// The letters of the inventories that hold the same thing, on the group's colour.
/// </summary>
public record StatusItemViewModel(string Letter, IBrush BackBrush, IBrush ForeBrush)
{
    public double Width => 20 * Letter.Length;
}
