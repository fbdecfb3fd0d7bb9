namespace ByteSync.Business.Configurations;

/// <summary>
/// What the user chose, kept in one JSON file in the app's data folder.
/// </summary>
public class ApplicationSettings
{
    public string? CultureCode { get; set; }

    public bool IsDarkMode { get; set; }

    public string? ThemeName { get; set; }

    public int ZoomLevel { get; set; } = 100;

    public string ClientId { get; set; } = Guid.NewGuid().ToString("N");

    public string Email { get; set; } = $"{Environment.UserName}@{Environment.MachineName}".ToLowerInvariant();

    public string ServerUrl { get; set; } = "http://localhost:5180";

    public List<string> AcknowledgedAnnouncementIds { get; set; } = [];
}
