namespace ByteSync.Common.Business.Accounts;

public record MonthlyUsage(string Month, long Bytes);

/// <summary>
/// The server's answer to a sign-in.
/// </summary>
public record AccountDetails(string Email, string SerialNumber, string ProductName, string Subscription,
    long AllowedCloudSynchronizationVolumeInBytes, List<MonthlyUsage> UsageStatistics);
