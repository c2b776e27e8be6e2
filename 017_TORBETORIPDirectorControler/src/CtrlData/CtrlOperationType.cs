namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implicit byte values from 0. Append new members at the end to keep the existing values.
    /// </summary>
    internal enum CtrlOperationType : byte
    {
        ImportMetadataProfile,
        ImportDictionnary,
        ImportLogsheet,
        ImportKeywordGrid,
        UpdateMultiLog,
        SourceControlerMakeClip,
        SourceControlerDeleteClip,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kTypeUnknown = 7,
        kWritingFile = 8,
        kReadingFile = 9,
        kSync = 10,
        kMoveWhithEditVersions = 11,
        kDelWhithEditVersions = 12,
        kRevert = 13,
    }
}
