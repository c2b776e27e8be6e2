using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicWaitingForm
{
    /// <summary>
    /// Abort and DoneWithWarning are end states alongside Done and Failed.
    /// </summary>
    internal enum LogicOperationStatus { Requested, Running, Done, Failed, Abort, DoneWithWarning,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kCanceling = 6,
        kFailed = 7,
        kFinished = 8,
        kInProgress = 9,
        kStatusUnknown = 10,
        kWaiting = 11,
    };
    internal enum LogicOperationType { ImportMetadataProfile, ImportDictionnary, ImportLogsheet, ImportKeywordGrid, UpdateMultiLog, SourceControlerMakeClip, SourceControlerDeleteClip,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kDelWhithEditVersions = 7,
        kMoveWhithEditVersions = 8,
        kReadingFile = 9,
        kRevert = 10,
        kSync = 11,
        kTypeUnknown = 12,
        kWritingFile = 13,
    }
}
