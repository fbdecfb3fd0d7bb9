namespace ByteSync.Business.Sessions;

public record CloudSession(string SessionId, string Password, bool IsCreator);
