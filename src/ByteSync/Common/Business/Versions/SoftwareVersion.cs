namespace ByteSync.Common.Business.Versions;

/// <summary>
/// A published version; Level is Optional, Recommended or Mandatory.
/// </summary>
public record SoftwareVersion(string Version, string Level, string ReleaseNotesUrl);
