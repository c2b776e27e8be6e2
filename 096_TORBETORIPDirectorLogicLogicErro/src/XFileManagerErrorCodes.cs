
/*
 * Builds the set of file-manager error codes as one object whose properties each hold an
 * ErrorCode, numbered as a fixed offset added to LogicXFileManager.LogicErrorFirstCode. The
 * constructor creates every code, so the object is complete as soon as it exists, and the private
 * setters keep outside code from swapping any code later. Each ErrorCode gets its number, a
 * LogicUserMessageType and three flags that the constructor labels Sb, IsHighLevel and
 * AlertForUser. In every code here Sb and IsHighLevel take opposite values and AlertForUser is
 * true. Offsets run from 1 to 53, skipping 48.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Being internal, this class can be named only inside its own assembly; it exposes its codes
    /// through the members of ILogicXFileManagerErrorCodes.
    /// </summary>
    internal class XFileManagerErrorCodes : ILogicXFileManagerErrorCodes
    {
        #region Attributes
        /// <summary>
        /// Holds the base of the range, so each code's number is StartRange plus its offset. For
        /// example, NoSelectionMade is StartRange + 2. No property here uses offset 0, so
        /// StartRange itself is not one of these codes.
        /// </summary>
        public int StartRange { get; private set; }

        /// <summary>
        /// The alias is already used
        /// </summary>
        public ILogicErrorCode AliasAlreadyUsed
        {
            // Offset 1, message type None, with Sb false and IsHighLevel true. The constructor
            // comment calls it ClipAlreadyNamed, but the property is AliasAlreadyUsed.
            get;
            // The private setter means the constructor is the only place this value is assigned;
            // the same holds for every code property in the class.
            private set;
        }

        /// <summary>
        /// No selection has been made
        /// </summary>
        public ILogicErrorCode NoSelectionMade
        {
            // Offset 2, with the same type and flags as offset 1: None, Sb false, IsHighLevel
            // true.
            get;
            private set;
        }

        /// <summary>
        /// Only a Supervisor or an Admin can delete clips that he doesn't own.
        /// </summary>
        public ILogicErrorCode DeleteNonAdmin
        {
            // Offset 3. Offsets 1 to 3 and 8 are the only codes in this class with Sb false and
            // IsHighLevel true.
            get;
            private set;
        }
        /// <summary>
        /// Offset 4. It is the first code built with Sb true and IsHighLevel false, a pairing every
        /// later code keeps except QuotaReached.
        /// </summary>
        public ILogicErrorCode XFileNotAccessible { get; private set; }
        /// <summary>
        /// Offset 5. The low-resolution form of this error is TargetNotAccessibleLoRes at offset
        /// 18, so the two numbers are not adjacent.
        /// </summary>
        public ILogicErrorCode TargetNotAccessible { get; private set; }

        /// <summary>
        /// A Clip cannot be added twice in the Export queue
        /// </summary>
        public ILogicErrorCode ClipAlreadyInQueue { get; private set; }

        /// <summary>
        /// A Playlist cannot be added twice in the Export queue
        /// </summary>
        public ILogicErrorCode PlaylistAlreadyInQueue { get; private set; }

        /// <summary>
        /// Number of Clips on XT has reached max quota
        /// </summary>
        public ILogicErrorCode QuotaReached { get; private set; }

        /// <summary>
        /// Offset 9. It is a separate code from XMLUnitFallbackNotAccessible (offset 41) and
        /// NoValidXMLUnitFallbackFound (offset 40).
        /// </summary>
        public ILogicErrorCode FallBackNotAccessible { get; private set; }
        /// <summary>
        /// Offsets 10 and 11 share the same message type and flags, so only the number tells a
        /// cancellation by the user apart from one by XFile.
        /// </summary>
        public ILogicErrorCode JobCancelledByUser { get; private set; }
        public ILogicErrorCode JobCancelledByXFile { get; private set; }
        /// <summary>
        /// Offset 12, message type None, Sb true, IsHighLevel false.
        /// </summary>
        public ILogicErrorCode XFileStreamError { get; private set; }
        /// <summary>
        /// Offset 13. This code covers the source side; TargetNotAccessible at offset 5 covers the
        /// target.
        /// </summary>
        public ILogicErrorCode SourceFileNotAccessible { get; private set; }
        /// <summary>
        /// Offset 14, built with the same type and flags as its neighbours at offsets 12 to 16.
        /// </summary>
        public ILogicErrorCode NoFileToRestore { get; private set; }
        /// <summary>
        /// Offsets 15 and 16 apply to a single clip. The selection-wide forms are
        /// SelectionNoHiResClip and SelectionNoLoResClip at offsets 51 and 52.
        /// </summary>
        public ILogicErrorCode NoHiResClip { get; private set; }
        public ILogicErrorCode NoLoResClip { get; private set; }

        /// <summary>
        /// No Default XMLUnit has been selected
        /// </summary>
        public ILogicErrorCode NoDefaultXMLUnit { get; private set; }
        /// <summary>
        /// Offset 18, the low-resolution form of TargetNotAccessible, which sits at offset 5.
        /// </summary>
        public ILogicErrorCode TargetNotAccessibleLoRes { get; private set; }
        /// <summary>
        /// Offsets 19 to 23 are all built with LogicUserMessageType.Warning rather than None.
        /// </summary>
        public ILogicErrorCode XMLUnitNotAlive { get; private set; }
        public ILogicErrorCode XMLUnitDirectoryEmpty { get; private set; }
        public ILogicErrorCode XMLUnitDirectoryInvalid { get; private set; }
        public ILogicErrorCode XMLUnitDirectoryNotWritable { get; private set; }
        /// <summary>
        /// Offset 23, the last of the Warning block that starts at offset 19.
        /// </summary>
        public ILogicErrorCode XTDoesNotHaveIP { get; private set; }
        /// <summary>
        /// Offsets 24 and 25 break the Warning run and go back to message type None, though their
        /// flags are unchanged.
        /// </summary>
        public ILogicErrorCode XTDoesNotRespondToPingOnINet1 { get; private set; }
        public ILogicErrorCode XTDoesNotRespondToPingOnINet2 { get; private set; }
        /// <summary>
        /// Offset 26 returns to LogicUserMessageType.Warning. It is one of the seven Warning codes
        /// in this class: offsets 19 to 23, 26 and 53.
        /// </summary>
        public ILogicErrorCode XMLUnitNotInTheSamePhysicalNetworkThanXT { get; private set; }
        /// <summary>
        /// Offset 27. Its fallback form is NoValidXMLUnitFallbackFound at offset 40.
        /// </summary>
        public ILogicErrorCode NoValidXMLUnitFound { get; private set; }
        /// <summary>
        /// Offset 28. Despite its general name, its number still lies in this file-manager range,
        /// and it is built like the codes around it.
        /// </summary>
        public ILogicErrorCode InternalError { get; private set; }
        /// <summary>
        /// Offset 29, with message type None, Sb true, IsHighLevel false and AlertForUser true.
        /// </summary>
        public ILogicErrorCode UpdateFailledOnXStream { get; private set; }
        /// <summary>
        /// Offsets 30 to 34 form a consecutive run of MakeStream codes. MakeStreamXMLUnitNotFound
        /// is separate from them, at offset 37.
        /// </summary>
        public ILogicErrorCode MakeStreamClipToCreateNotFound { get; private set; }
        public ILogicErrorCode MakeStreamAssetNotFound { get; private set; }
        public ILogicErrorCode MakeStreamMediaNotFound { get; private set; }
        public ILogicErrorCode MakeStreamSourceNotFound { get; private set; }
        public ILogicErrorCode MakeStreamXTNotFound { get; private set; }
        /// <summary>
        /// Offsets 35 and 36 are UpdateStream codes. A third one, UpdateStreamXMLUnitNotFound, sits
        /// at offset 38, after MakeStreamXMLUnitNotFound.
        /// </summary>
        public ILogicErrorCode UpdateStreamClipNotFound { get; private set; }
        public ILogicErrorCode UpdateStreamGettingJob { get; private set; }
        /// <summary>
        /// Offset 37, between the two UpdateStream codes at 36 and 38, so the numbers do not group
        /// by prefix.
        /// </summary>
        public ILogicErrorCode MakeStreamXMLUnitNotFound { get; private set; }
        public ILogicErrorCode UpdateStreamXMLUnitNotFound { get; private set; }
        /// <summary>
        /// Offset 39, message type None, with the same flags as the surrounding codes.
        /// </summary>
        public ILogicErrorCode ClipAlreadyOnXNnet { get; private set; }
        /// <summary>
        /// Offsets 40 and 41 cover the fallback XMLUnit cases. The direct cases are offsets 27 and
        /// 42.
        /// </summary>
        public ILogicErrorCode NoValidXMLUnitFallbackFound { get; private set; }
        public ILogicErrorCode XMLUnitFallbackNotAccessible { get; private set; }
        /// <summary>
        /// Offset 42, message type None. The related XMLUnitNotAccessibleTryFallback at offset 53
        /// is built as a Warning instead.
        /// </summary>
        public ILogicErrorCode XMLUnitNotAccessible { get; private set; }
        /// <summary>
        /// Offset 43, built with the same type and flags as offsets 27 to 47.
        /// </summary>
        public ILogicErrorCode CanNotBackupTrain { get; private set; }
        /// <summary>
        /// Offset 44, message type None, Sb true, IsHighLevel false.
        /// </summary>
        public ILogicErrorCode NotMasterAssetItemForThisMediaItem { get; private set; }
        /// <summary>
        /// Offset 45, message type None, with the same flags as its neighbours.
        /// </summary>
        public ILogicErrorCode CanNotSendPublishedClip { get; private set; }
        /// <summary>
        /// Offsets 46 and 47 are a mirrored pair for a resolution mismatch between a clip and its
        /// target.
        /// </summary>
        public ILogicErrorCode ClipHiButTargetLo { get; private set; }
        public ILogicErrorCode ClipLoButTargetHi { get; private set; }
        /// <summary>
        /// Offset 49, directly after offset 47; the constructor never assigns offset 48.
        /// </summary>
        public ILogicErrorCode NoDefaultXTDefined { get; private set; }
        /// <summary>
        /// Offset 50, with the same type and flags as offset 49.
        /// </summary>
        public ILogicErrorCode NoDefaultNearlineDefined { get; private set; }
        /// <summary>
        /// Offsets 51 and 52 are the selection-level counterparts of NoHiResClip and NoLoResClip at
        /// offsets 15 and 16.
        /// </summary>
        public ILogicErrorCode SelectionNoHiResClip { get; private set; }
        public ILogicErrorCode SelectionNoLoResClip { get; private set; }
        /// <summary>
        /// Offset 53, the highest in this class and the last Warning code.
        /// </summary>
        public ILogicErrorCode XMLUnitNotAccessibleTryFallback { get; private set; }


        #endregion

        #region Constructor

        /// <summary>
        /// Each assignment here stands alone, so their order does not matter. Each instance creates
        /// its own ErrorCode objects, so the same property on two instances holds distinct objects
        /// that carry equal numbers.
        /// </summary>
        public XFileManagerErrorCodes()
        {
            // StartRange and every code number come from the same constant. If that constant
            // changes, all numbers shift together: with a base B, QuotaReached becomes B + 8.
            this.StartRange = LogicXFileManager.LogicErrorFirstCode;

            //1 - ClipAlreadyNamed
            this.AliasAlreadyUsed = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 1,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //2 - NoSelectionMade
            this.NoSelectionMade = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 2,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //3 - DeleteNonAdmin
            this.DeleteNonAdmin = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 3,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //4 - XFileNotAccessible
            this.XFileNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 4,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //5 - TargetNotAccessible
            this.TargetNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 5,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //6 - ClipAlreadyInQueue
            this.ClipAlreadyInQueue = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 6,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //7 - PlaylistAlreadyInQueue
            this.PlaylistAlreadyInQueue = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 7,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //8 - QuotaReached
            this.QuotaReached = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 8,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //9 - FallBackNotAccessible
            this.FallBackNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 9,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //10 - JobCancelledByUser
            this.JobCancelledByUser = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 10,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //11 - JobCancelledByXFile
            this.JobCancelledByXFile = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 11,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //12 - XFileStreamError
            this.XFileStreamError = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 12,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //13 - SourceFileNotAccessible
            this.SourceFileNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 13,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //14 - NoFileToRestore
            this.NoFileToRestore = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 14,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //15 - NoHiResClip
            this.NoHiResClip = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 15,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //16 - NoLoResClip
            this.NoLoResClip = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 16,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //17 - NoDefaultXMLUnit
            this.NoDefaultXMLUnit = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 17,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //18 - TargetNotAccessibleLoRes
            this.TargetNotAccessibleLoRes = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 18,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //19 - XMLUnitNotAlive
            this.XMLUnitNotAlive = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 19,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //20 - XMLUnitDirectoryEmpty
            this.XMLUnitDirectoryEmpty = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 20,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //21 - XMLUnitDirectoryInvalid
            this.XMLUnitDirectoryInvalid = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 21,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //22 - XMLUnitDirectoryNotWritable
            this.XMLUnitDirectoryNotWritable = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 22,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //23 - XTDoesNotHaveIP
            this.XTDoesNotHaveIP = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 23,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //24 - XTDoesNotRespondToPingOnINet1
            this.XTDoesNotRespondToPingOnINet1 = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 24,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //25 - XTDoesNotRespondToPingOnINet2
            this.XTDoesNotRespondToPingOnINet2 = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 25,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //26 - XMLUnitNotInTheSamePhysicalNetworkThanXT
            this.XMLUnitNotInTheSamePhysicalNetworkThanXT = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 26,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //27 - NoValidXMLUnitFound
            this.NoValidXMLUnitFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 27,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //28 - InternalError
            this.InternalError = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 28,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //29 - UpdateFailledOnXStream
            this.UpdateFailledOnXStream = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 29,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //30 - MakeStreamClipToCreateNotFound
            this.MakeStreamClipToCreateNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 30,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //31 - MakeStreamAssetNotFound
            this.MakeStreamAssetNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 31,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //32 - MakeStreamMediaNotFound
            this.MakeStreamMediaNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 32,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //33 - MakeStreamSourceNotFound
            this.MakeStreamSourceNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 33,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //34 - MakeStreamXTNotFound
            this.MakeStreamXTNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 34,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //35 - UpdateStreamClipNotFound
            this.UpdateStreamClipNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 35,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //36 - UpdateStreamGettingJob
            this.UpdateStreamGettingJob = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 36,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //37 - MakeStreamXMLUnitNotFound
            this.MakeStreamXMLUnitNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 37,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //38 - UpdateStreamXMLUnitNotFound
            this.UpdateStreamXMLUnitNotFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 38,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //39 - ClipAlreadyOnXNnet
            this.ClipAlreadyOnXNnet = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 39,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //40 - NoValidXMLUnitFallbackFound
            this.NoValidXMLUnitFallbackFound = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 40,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //41 - XMLUnitFallbackNotAccessible
            this.XMLUnitFallbackNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 41,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //42 - XMLUnitNotAccessible
            this.XMLUnitNotAccessible = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 42,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //43 - CanNotBackupTrain
            this.CanNotBackupTrain = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 43,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //44 - NotMasterAssetItemForThisMediaItem
            this.NotMasterAssetItemForThisMediaItem = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 44,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //45 - CanNotSendPublishedClip
            this.CanNotSendPublishedClip = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 45,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //46 - ClipHiButTargetLo
            this.ClipHiButTargetLo = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 46,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //47 - ClipLoButTargetHi
            this.ClipLoButTargetHi = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 47,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //49 - NoDefaultXTDefined
            this.NoDefaultXTDefined = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 49,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //50 - NoDefaultNearlineDefined
            this.NoDefaultNearlineDefined = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 50,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //51 - SelectionNoHiResClip
            this.SelectionNoHiResClip = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 51,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //52 - SelectionNoLoResClip
            this.SelectionNoLoResClip = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 52,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //53 - XMLUnitNotAccessibleTryFallback
            this.XMLUnitNotAccessibleTryFallback = new ErrorCode(LogicXFileManager.LogicErrorFirstCode + 53,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);
        }

        #endregion
    }
}
