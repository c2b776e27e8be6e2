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
        SourceControlerDeleteClip
    }
}
