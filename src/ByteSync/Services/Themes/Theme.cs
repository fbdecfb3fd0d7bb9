using Avalonia.Media;

namespace ByteSync.Services.Themes;

/// <summary>
/// A named accent colour; the app shows it in a light and a dark variant.
/// </summary>
public record Theme(string Name, Color AccentColor);
