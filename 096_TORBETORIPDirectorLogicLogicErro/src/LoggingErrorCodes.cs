/*
 * Defines the codes reported by logging work: protect media limits, log sheet profiles, clip
 * association, recorders and keyword links. The block is based at 0x00040000. Each field is one
 * shared ErrorCode created when the class is initialized, with hex offsets from 0x01 to 0x45. Most
 * entries are Error with flags (true, true, true). The later recorder and PM entries switch to
 * (true, false, true), and some entries use the Information or Warning type in place of Error.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Static fields only, and internal, so it is visible only inside this assembly.
    /// </summary>
    internal class LoggingErrorCodes
    {
        #region Fields

        /// <summary>
        /// Base of this block; codes fall between 0x00040001 and 0x00040045. Static field
        /// initializers run top to bottom, so this declaration has to stay ahead of every field
        /// that adds to it.
        /// </summary>
        internal static readonly int StartRange = 0x00040000;

        /// <summary>
        /// First code, 0x00040001. Error with flags (true, true, true), the argument pattern used
        /// by most entries up to NoLogsheetSelected.
        /// </summary>
        public static readonly ILogicErrorCode CantFindProtectMediaLimitTcError =
            new ErrorCode(StartRange + 0x00000001, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantFindProtectMediaLimit =
            new ErrorCode(StartRange + 0x00000002, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantCreateLinkToKW =
            new ErrorCode(StartRange + 0x00000003, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode NoPlayerAssociated =
            new ErrorCode(StartRange + 0x00000004, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode InvalidLsmIDFormat =
            new ErrorCode(StartRange + 0x00000005, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantLoadClipNoClipWithLsmID =
            new ErrorCode(StartRange + 0x00000006, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantLoadClipInvalidQuery =
            new ErrorCode(StartRange + 0x00000007, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode BadFileNameChooseAnother =
            new ErrorCode(StartRange + 0x00000008, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ProfileAndLogSheetNamesEqual =
            new ErrorCode(StartRange + 0x00000009, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Offset 0x10 follows 0x09, so 0x0A to 0x0F are not used in this class.
        /// </summary>
        public static readonly ILogicErrorCode ProfileNotSaved =
            new ErrorCode(StartRange + 0x00000010, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// An Information entry, so a successful save is reported through the same code type as the
        /// failure just above it.
        /// </summary>
        public static readonly ILogicErrorCode ProfileSaved =
            new ErrorCode(StartRange + 0x00000011, (LogicUserMessageType)LogicUserMessageType.Information, true, true, true);


        public static readonly ILogicErrorCode ImportLogProfileError =
            new ErrorCode(StartRange + 0x00000012, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ImportLogProfileErrorProfileExist =
            new ErrorCode(StartRange + 0x00000013, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Offset 0x14 is decimal 20. Here it is written in hex, like every other offset in this
        /// class.
        /// </summary>
        public static readonly ILogicErrorCode ImportLogProfileInvalidFile =
            new ErrorCode(StartRange + 0x00000014, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode FieldNameIsMandatory =
            new ErrorCode(StartRange + 0x00000015, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ProfileExists =
            new ErrorCode(StartRange + 0x00000016, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode EventParentNoSelection =
            new ErrorCode(StartRange + 0x00000017, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode EventParentInvalidSelection =
            new ErrorCode(StartRange + 0x00000018, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantCreateParentDirectory =
            new ErrorCode(StartRange + 0x00000019, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Information with flags (true, false, false). Only this field and
        /// ClipAssociationPCSuccess use that combination in this class. The failed association
        /// cases at 0x22 to 0x26 keep (true, true, true).
        /// </summary>
        public static readonly ILogicErrorCode ClipAssociationPMSuccess =
            new ErrorCode(StartRange + 0x00000020, (LogicUserMessageType)LogicUserMessageType.Information, true, false, false);

        public static readonly ILogicErrorCode ClipAssociationPCSuccess =
            new ErrorCode(StartRange + 0x00000021, (LogicUserMessageType)LogicUserMessageType.Information, true, false, false);

        public static readonly ILogicErrorCode ClipAssociationFailedRecorderError =
            new ErrorCode(StartRange + 0x00000022, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ClipAssociationFailedEventClipError =
            new ErrorCode(StartRange + 0x00000023, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ClipAssociationFailedAlreadyAssociated =
            new ErrorCode(StartRange + 0x00000024, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ClipAssociationFailedPMAlreadyExists =
            new ErrorCode(StartRange + 0x00000025, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ClipAssociationFailedEventClipDeleteError =
            new ErrorCode(StartRange + 0x00000026, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Warning type with flags (true, false, true). RecorderResponding, the next field, uses
        /// the same type and flags.
        /// </summary>
        public static readonly ILogicErrorCode RecorderNotResponding =
            new ErrorCode(StartRange + 0x00000027, (LogicUserMessageType)LogicUserMessageType.Warning, true, false, true);

        public static readonly ILogicErrorCode RecorderResponding =
           new ErrorCode(StartRange + 0x00000028, (LogicUserMessageType)LogicUserMessageType.Warning, true, false, true);

        public static readonly ILogicErrorCode NoRecorderAvailable =
            new ErrorCode(StartRange + 0x00000029, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Offset 0x30 follows 0x29, skipping 0x2A to 0x2F.
        /// </summary>
        public static readonly ILogicErrorCode CantCreateRecorderLink =
            new ErrorCode(StartRange + 0x00000030, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantCreateKeywordLink =
            new ErrorCode(StartRange + 0x00000031, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode ChannelAlreadyOpened =
            new ErrorCode(StartRange + 0x00000032, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        public static readonly ILogicErrorCode CantCreateAutomaticKeyword =
            new ErrorCode(StartRange + 0x00000033, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Offset 0x34 is the last of the low run. No field in this class takes 0x35 to 0x3F.
        /// </summary>
        public static readonly ILogicErrorCode NoLogsheetSelected =
            new ErrorCode(StartRange + 0x00000034, (LogicUserMessageType)LogicUserMessageType.Error, true, true, true);

        /// <summary>
        /// Adds 0x40 to the literal 0x00040000 rather than to StartRange, giving 0x00040040. That
        /// equals StartRange + 0x40 only while StartRange stays 0x00040000. If the base changed,
        /// this code would not move with the others.
        /// </summary>
        public static readonly ILogicErrorCode PMAdded =
            new ErrorCode(0x00040000 + 0x00000040, (LogicUserMessageType)LogicUserMessageType.Information, true, false, true);

        /// <summary>
        /// From here to the end, entries use flags (true, false, true) and mix Error and
        /// Information types.
        /// </summary>
        public static readonly ILogicErrorCode PMAddFailed =
            new ErrorCode(StartRange + 0x00000041, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        public static readonly ILogicErrorCode RecorderAdded =
            new ErrorCode(StartRange + 0x00000042, (LogicUserMessageType)LogicUserMessageType.Information, true, false, true);

        /// <summary>
        /// Uses the Information type, not Error, even though it reports a recorder that is already
        /// present.
        /// </summary>
        public static readonly ILogicErrorCode RecorderAlreadyExists =
            new ErrorCode(StartRange + 0x00000043, (LogicUserMessageType)LogicUserMessageType.Information, true, false, true);

        public static readonly ILogicErrorCode CouldNotSaveLog =
            new ErrorCode(StartRange + 0x00000044, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);

        /// <summary>
        /// Last and highest code in this class, 0x00040045.
        /// </summary>
        public static readonly ILogicErrorCode CouldNotSaveLogsheet =
            new ErrorCode(StartRange + 0x00000045, (LogicUserMessageType)LogicUserMessageType.Error, true, false, true);


        #endregion
    }
}
