using System.Security.Cryptography;
using ByteSync.Business.Profiles;

namespace ByteSync.Business.Configurations;

/// <summary>
/// A client whose public key the user validated.
/// </summary>
public record TrustedPublicKey(string ClientId, string PublicKey, DateTime ValidationDateTimeUtc);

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

    /// <summary>
    /// Where the filter's syntax is described; when unset, the server's page.
    /// </summary>
    public string? DocumentationUrl { get; set; }

    public bool DoNotAskRatingAgain { get; set; }

    public List<string> AcknowledgedAnnouncementIds { get; set; } = [];

    public string? PublicKey { get; set; }

    public string? PrivateKey { get; set; }

    public List<TrustedPublicKey> TrustedPublicKeys { get; set; } = [];

    public List<Profile> Profiles { get; set; } = [];

    public void CreateKeyPair()
    {
        using var rsa = RSA.Create(2048);
        PublicKey = Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo());
        PrivateKey = Convert.ToBase64String(rsa.ExportPkcs8PrivateKey());
    }
}
