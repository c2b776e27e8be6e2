/*
 * Gathers the XFile manager's error codes as read-only ILogicErrorCode properties, after an
 * integer StartRange. The codes cover transfer queueing, resolution mismatches, stream creation
 * and update, XML unit directories and fallbacks, and XT reachability.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicXFileManagerErrorCodes
    {
        #region Properties
        int StartRange { get; }


        ILogicErrorCode AliasAlreadyUsed { get; }

        ILogicErrorCode CanNotBackupTrain { get; }

        ILogicErrorCode CanNotSendPublishedClip { get; }

        ILogicErrorCode ClipAlreadyInQueue { get; }

        ILogicErrorCode ClipAlreadyOnXNnet { get; }

        /// <summary>
        /// ClipHiButTargetLo and ClipLoButTargetHi are mirror images, one for each direction of
        /// mismatch.
        /// </summary>
        ILogicErrorCode ClipHiButTargetLo { get; }

        ILogicErrorCode ClipLoButTargetHi { get; }

        ILogicErrorCode DeleteNonAdmin { get; }

        ILogicErrorCode FallBackNotAccessible { get; }

        ILogicErrorCode InternalError { get; }

        /// <summary>
        /// Cancellation has separate codes depending on whether the user or XFile cancelled the
        /// job.
        /// </summary>
        ILogicErrorCode JobCancelledByUser { get; }

        ILogicErrorCode JobCancelledByXFile { get; }

        /// <summary>
        /// The six MakeStream codes each name one thing that could not be found, from the asset to
        /// the XT.
        /// </summary>
        ILogicErrorCode MakeStreamAssetNotFound { get; }

        ILogicErrorCode MakeStreamClipToCreateNotFound { get; }

        ILogicErrorCode MakeStreamMediaNotFound { get; }

        ILogicErrorCode MakeStreamSourceNotFound { get; }

        ILogicErrorCode MakeStreamXMLUnitNotFound { get; }

        ILogicErrorCode MakeStreamXTNotFound { get; }

        ILogicErrorCode NoDefaultNearlineDefined { get; }

        ILogicErrorCode NoDefaultXMLUnit { get; }

        ILogicErrorCode NoDefaultXTDefined { get; }

        ILogicErrorCode NoFileToRestore { get; }

        /// <summary>
        /// NoHiResClip and NoLoResClip have Selection counterparts further down,
        /// SelectionNoHiResClip and SelectionNoLoResClip.
        /// </summary>
        ILogicErrorCode NoHiResClip { get; }

        ILogicErrorCode NoLoResClip { get; }

        ILogicErrorCode NoSelectionMade { get; }

        ILogicErrorCode NotMasterAssetItemForThisMediaItem { get; }

        ILogicErrorCode NoValidXMLUnitFallbackFound { get; }

        ILogicErrorCode NoValidXMLUnitFound { get; }

        ILogicErrorCode PlaylistAlreadyInQueue { get; }

        ILogicErrorCode QuotaReached { get; }

        ILogicErrorCode SelectionNoHiResClip { get; }

        ILogicErrorCode SelectionNoLoResClip { get; }

        ILogicErrorCode SourceFileNotAccessible { get; }

        ILogicErrorCode TargetNotAccessible { get; }

        ILogicErrorCode TargetNotAccessibleLoRes { get; }

        /// <summary>
        /// The four update-stream codes include UpdateFailledOnXStream, whose name has to be used
        /// with exactly that spelling.
        /// </summary>
        ILogicErrorCode UpdateFailledOnXStream { get; }

        ILogicErrorCode UpdateStreamClipNotFound { get; }

        ILogicErrorCode UpdateStreamGettingJob { get; }

        ILogicErrorCode UpdateStreamXMLUnitNotFound { get; }

        ILogicErrorCode XFileNotAccessible { get; }

        ILogicErrorCode XFileStreamError { get; }

        /// <summary>
        /// The XML unit codes distinguish an empty, invalid or unwritable directory from an
        /// unreachable or dead unit, and have separate codes for when a fallback is involved.
        /// </summary>
        ILogicErrorCode XMLUnitDirectoryEmpty { get; }

        ILogicErrorCode XMLUnitDirectoryInvalid { get; }

        ILogicErrorCode XMLUnitDirectoryNotWritable { get; }

        ILogicErrorCode XMLUnitFallbackNotAccessible { get; }

        ILogicErrorCode XMLUnitNotAccessible { get; }

        ILogicErrorCode XMLUnitNotAccessibleTryFallback { get; }

        ILogicErrorCode XMLUnitNotAlive { get; }

        ILogicErrorCode XMLUnitNotInTheSamePhysicalNetworkThanXT { get; }

        ILogicErrorCode XTDoesNotHaveIP { get; }

        /// <summary>
        /// The ping codes come as a pair, one per network interface, INet1 and INet2.
        /// </summary>
        ILogicErrorCode XTDoesNotRespondToPingOnINet1 { get; }

        ILogicErrorCode XTDoesNotRespondToPingOnINet2 { get; }


        #endregion
    }
}
