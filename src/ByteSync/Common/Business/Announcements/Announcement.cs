namespace ByteSync.Common.Business.Announcements;

/// <summary>
/// A message from the server, by culture code.
/// </summary>
public record Announcement(string Id, Dictionary<string, string> Message);
