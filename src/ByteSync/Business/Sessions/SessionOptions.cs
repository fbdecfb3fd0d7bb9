namespace ByteSync.Business.Sessions;

public enum DataTypes
{
    FilesDirectories,
    Files,
    Directories
}

/// <summary>
/// Tree: items match by their path relative to the data source; Flat: by their name.
/// </summary>
public enum MatchingModes
{
    Tree,
    Flat
}

/// <summary>
/// Smart: hashes only the files whose size or date differ between inventories; Checksum: hashes every file.
/// </summary>
public enum AnalysisModes
{
    Smart,
    Checksum
}

/// <summary>
/// The settings of a session, which its creator edits and every member's inventory follows.
/// </summary>
public record SessionOptions(DataTypes DataType = DataTypes.FilesDirectories, MatchingModes MatchingMode = MatchingModes.Tree,
    AnalysisModes AnalysisMode = AnalysisModes.Smart, bool ExcludeHiddenFiles = true, bool ExcludeSystemFiles = true,
    string Extensions = "");
