/*
 * Lists the codec manager's error codes as read-only ILogicErrorCode properties, together with an
 * integer StartRange. Each code exposes its number, its message level and whether a retry is
 * allowed.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicCodecManagerErrorCodes
    {
        #region Properties

        int StartRange { get; }

        ILogicErrorCode BadMetadataFile { get; }

        ILogicErrorCode MandatoryTagMissing { get; }

        ILogicErrorCode BadValue { get; }

        ILogicErrorCode UnsupportedAVFormat { get; }

        ILogicErrorCode CorruptedAVFile { get; }

        ILogicErrorCode FileIsLocked { get; }

        ILogicErrorCode GeneralError { get; }

        ILogicErrorCode TceTimedOut { get; }

        #endregion
    }
}
