/*
 * Walks one member's data sources into inventory items, then hashes the files among them, counting
 * both phases into the progress record exposed as Progress. Identify runs first and returns each
 * kept item with its full path; Analyze takes that list and returns the items alone, with a hash
 * or an error filled in. The session options decide what is kept, how items are keyed and how much
 * of each file is hashed.
 */
using System.Security.Cryptography;
using ByteSync.Business.Inventories;
using ByteSync.Business.Sessions;
using ByteSync.Common.Business.Misc;

namespace ByteSync.Services.Inventories;

/// <summary>
/// Inventories one member's data sources under the session settings: identification (files,
/// directories, volume), then analysis (hashes: the first 64 KB of each file in smart mode, the whole
/// file in checksum mode). An unreadable item counts as an error.
/// </summary>
public class InventoryBuilder
{
    /// <summary>
    /// In any mode but Checksum, at most this many leading bytes of a file feed the hash.
    /// </summary>
    private const int SmartHashLength = 64 * 1024;

    private readonly SessionOptions _options;
    private readonly CancellationToken _cancellationToken;

    public InventoryBuilder(SessionOptions options, InventoryProgress progress, CancellationToken cancellationToken)
    {
        _options = options;
        Progress = progress;
        _cancellationToken = cancellationToken;
    }

    public InventoryProgress Progress { get; private set; }

    public List<(InventoryItem Item, string FullPath)> Identify(string letter, List<DataSource> dataSources)
    {
        var items = new List<(InventoryItem, string)>();
        for (var i = 0; i < dataSources.Count; i++)
        {
            // The part name joins the node letter and the 1-based source index: letter "A" with
            // three sources gives A1, A2 and A3.
            var part = $"{letter}{i + 1}";
            var source = dataSources[i];
            if (source.Type == FileSystemTypes.File)
            {
                Add(items, new FileInfo(source.Path), part, Path.GetDirectoryName(source.Path)!);
                continue;
            }

            var directories = new Stack<DirectoryInfo>([new DirectoryInfo(source.Path)]);
            while (directories.Count > 0)
            {
                _cancellationToken.ThrowIfCancellationRequested();
                var directory = directories.Pop();
                try
                {
                    foreach (var entry in directory.EnumerateFileSystemInfos())
                    {
                        // An excluded directory is skipped before it is pushed, so nothing under
                        // it is visited either.
                        if (IsExcluded(entry))
                        {
                            continue;
                        }

                        if (entry is DirectoryInfo subDirectory)
                        {
                            // Every directory is pushed whether or not Add keeps it, so files
                            // below it are still found when only files are kept.
                            directories.Push(subDirectory);
                        }

                        Add(items, entry, part, source.Path);
                    }
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException or IOException)
                {
                    // A directory that can't be listed is recorded as one directory item carrying
                    // the exception message, with size 0 and a default date; the walk goes on with
                    // the next directory on the stack.
                    Progress = Progress with { IdentificationErrors = Progress.IdentificationErrors + 1 };
                    items.Add((new InventoryItem(Key(directory, source.Path), part, FileSystemTypes.Directory, 0,
                        default, Error: ex.Message), directory.FullName));
                }
            }
        }

        return items;
    }

    public List<InventoryItem> Analyze(List<(InventoryItem Item, string FullPath)> items)
    {
        return items.Select(x =>
        {
            var item = x.Item;
            _cancellationToken.ThrowIfCancellationRequested();
            if (item.Type != FileSystemTypes.File || item.Error != null)
            {
                return item;
            }

            try
            {
                var hash = Hash(x.FullPath);
                // The counters grow only on success, so a failed file adds to AnalyzeErrors but
                // not to ProcessedVolume.
                Progress = Progress with { AnalyzedFiles = Progress.AnalyzedFiles + 1, ProcessedVolume = Progress.ProcessedVolume + item.Size };

                return item with { Hash = Convert.ToHexString(hash) };
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException or IOException)
            {
                Progress = Progress with { AnalyzeErrors = Progress.AnalyzeErrors + 1 };

                return item with { Error = ex.Message };
            }
        }).ToList();
    }

    private byte[] Hash(string path)
    {
        using var stream = File.OpenRead(path);
        using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        var buffer = new byte[1 << 20];
        // Checksum mode uses long.MaxValue as the limit, so reading stops only at end of file.
        var length = _options.AnalysisMode == AnalysisModes.Checksum ? long.MaxValue : SmartHashLength;
        int read;
        // Each read asks for at most the buffer size or the bytes still wanted: in smart mode a
        // 200 KB file gets a first request of 65536 bytes, after which length is 0 and the loop
        // stops. A short read leaves length above zero for another turn.
        while (length > 0 && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length))) > 0)
        {
            _cancellationToken.ThrowIfCancellationRequested();
            hash.AppendData(buffer, 0, read);
            length -= read;
        }

        return hash.GetHashAndReset();
    }

    private bool IsExcluded(FileSystemInfo entry) =>
        (_options.ExcludeHiddenFiles && entry.Attributes.HasFlag(FileAttributes.Hidden))
        || (_options.ExcludeSystemFiles && entry.Attributes.HasFlag(FileAttributes.System));

    private void Add(List<(InventoryItem, string)> items, FileSystemInfo entry, string part, string root)
    {
        var isFile = entry is FileInfo;
        var size = isFile ? ((FileInfo)entry).Length : 0;
        Progress = isFile
            ? Progress with { IdentifiedFiles = Progress.IdentifiedFiles + 1, IdentifiedVolume = Progress.IdentifiedVolume + size }
            : Progress with { IdentifiedDirectories = Progress.IdentifiedDirectories + 1 };

        // Entries are counted before this filter. Files keeps files, Directories keeps
        // directories, and any other data type keeps all files but directories only under Tree
        // matching.
        var isKept = _options.DataType switch
        {
            DataTypes.Files => isFile,
            DataTypes.Directories => !isFile,
            _ => isFile || _options.MatchingMode == MatchingModes.Tree
        };
        if (isKept)
        {
            items.Add((new InventoryItem(Key(entry, root), part, isFile ? FileSystemTypes.File : FileSystemTypes.Directory,
                size, entry.LastWriteTimeUtc, RelativePath: RelativePath(entry, root)), entry.FullName));
        }
    }

    /// <summary>
    /// Flat matching keys by bare name, so a.txt in two folders gets one key; otherwise the key is
    /// the path below the source.
    /// </summary>
    private string Key(FileSystemInfo entry, string root) => _options.MatchingMode == MatchingModes.Flat
        ? entry.Name
        : RelativePath(entry, root);

    /// <summary>
    /// With root C:\Data and entry C:\Data\a\b.txt the result is "/a/b.txt"; backslashes are turned
    /// into slashes.
    /// </summary>
    private static string RelativePath(FileSystemInfo entry, string root) =>
        "/" + Path.GetRelativePath(root, entry.FullName).Replace('\\', '/');
}
