/*
 * Declares a print state enum whose only value is Unknown.
 */
namespace ByteSync.Common.Business.Sessions;

public enum PrintState
{
    Unknown
}
