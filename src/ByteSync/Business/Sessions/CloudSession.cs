namespace ByteSync.Business.Sessions;

/// <summary>
/// ProfileId names the profile whose lobby opened the session, if one did.
/// </summary>
public record CloudSession(string SessionId, string Password, bool IsCreator, string? ProfileId = null);
