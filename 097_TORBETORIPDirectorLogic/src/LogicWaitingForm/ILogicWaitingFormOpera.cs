using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicWaitingForm
{
    /// <summary>
    /// Abort and DoneWithWarning are end states alongside Done and Failed.
    /// </summary>
    internal enum LogicOperationStatus { Requested, Running, Done, Failed, Abort, DoneWithWarning };
    internal enum LogicOperationType { ImportMetadataProfile, ImportDictionnary, ImportLogsheet, ImportKeywordGrid, UpdateMultiLog, SourceControlerMakeClip, SourceControlerDeleteClip }
}
