/*
 * Tells whether a file system item is a directory or a file.
 */
namespace ByteSync.Common.Business.Misc;

public enum FileSystemTypes
{
    Directory,
    File
}
