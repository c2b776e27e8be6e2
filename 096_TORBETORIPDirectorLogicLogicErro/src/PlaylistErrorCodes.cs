/*
 * Holds the shared error-code objects for a large group of user messages. Each object is created
 * once during type initialization and exposed as a public static field of an internal class. Every
 * value sits above StartRange, 0x100000, and carries a message type plus three flags passed by
 * position. The low hex digits count like decimal numbers: 1048592 is 0x100010, so the step from
 * 1048585 to 1048592 skips 0x10000A to 0x10000F. From 0x100100 on, the literals are written in hex
 * and keep the same digit pattern.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	internal class PlaylistErrorCodes
	{
		/// <summary>
		/// StartRange is 1048576 in decimal. The entries are fixed literals rather than StartRange
		/// plus an offset in code, so changing this field moves none of them, and any new literal
		/// has to be kept above it by hand.
		/// </summary>
		internal static readonly int StartRange = 0x100000;
		/// <summary>
		/// The first run, 0x100001 to 0x100008, passes true, false, true throughout, while the
		/// message type mixes Error_User and Info_User. Type and flags are therefore set per entry,
		/// not per run, and the three flags must stay in this positional order when an entry is
		/// added.
		/// </summary>
		public static readonly ILogicErrorCode CantDelPLItemBecauseLoaded = new ErrorCode(1048577, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode CantLoadPLBecauseCantViewPB = new ErrorCode(1048578, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CantLoadPLBecauseCantControlChannel = new ErrorCode(1048579, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CantLoadPLBecauseChannelLocked = new ErrorCode(1048580, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CantLoadPLBecauseChannelOtherDevice = new ErrorCode(1048581, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CantLoadPLBecauseChannelLockedBy = new ErrorCode(1048582, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CouldNotCreateNewPL = new ErrorCode(1048583, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode XTDisconnectedPLOffline = new ErrorCode(1048584, LogicUserMessageType.Info_User, true, false, true);
		/// <summary>
		/// 1048585 is 0x100009, the last value before the first skip. From here through
		/// BadXmlFileFormat (0x100065), every entry passes the flags false, true, true, and every
		/// one except LiveDelayNoFeedSelected uses Error_User.
		/// </summary>
		public static readonly ILogicErrorCode WrongSpeedValue = new ErrorCode(1048585, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 1048592 is 0x100010, sixteen above StartRange. It is the only Info_User entry in its
		/// flag block, so its message type alone sets it apart from its neighbours.
		/// </summary>
		public static readonly ILogicErrorCode LiveDelayNoFeedSelected = new ErrorCode(1048592, LogicUserMessageType.Info_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayInvalidTcOUT = new ErrorCode(1048593, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayInvalidDelay = new ErrorCode(1048594, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayInvalidDelayCapacity = new ErrorCode(1048595, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayInvalidTC = new ErrorCode(1048596, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayTcInNeeded = new ErrorCode(1048597, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayTcOutNeeded = new ErrorCode(1048598, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayDelayNeeded = new ErrorCode(1048599, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayDurationNeeded = new ErrorCode(1048600, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode LiveDelayTcInSmallerTcOut = new ErrorCode(1048601, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 1048608 is 0x100020. After 1048601 (0x100019) the next six values are skipped in the
		/// same way, and each later run of ten keeps that step, as with 1048624 = 0x100030 and
		/// 1048640 = 0x100040.
		/// </summary>
		public static readonly ILogicErrorCode StartModeStillModeNeeded = new ErrorCode(1048608, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode StartModeTransitionTimerNeeded = new ErrorCode(1048609, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode StartModeStartOnTimeNeeded = new ErrorCode(1048610, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TagTcNotIncluded = new ErrorCode(1048611, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode NoChannelSelected = new ErrorCode(1048612, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TagGrabbedTcNotIncluded = new ErrorCode(1048613, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TagInvalidMuteAudioSwap = new ErrorCode(1048614, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode ConfigAudioNameRequired = new ErrorCode(1048615, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CommentNameRequired = new ErrorCode(1048616, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CommentDescriptionRequired = new ErrorCode(1048617, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 1048624 (0x100030) opens this run, and the Unavailable entries that follow take the
		/// consecutive values 0x100031 to 0x100035.
		/// </summary>
		public static readonly ILogicErrorCode ChannelAssociatedToTab = new ErrorCode(1048624, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode XTUnavailable = new ErrorCode(1048625, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode PlaylistUnavailable = new ErrorCode(1048626, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TagUnavailable = new ErrorCode(1048627, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode PLItemUnavailable = new ErrorCode(1048628, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode PlaylistUnavailableOnXT = new ErrorCode(1048629, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantCueCount0 = new ErrorCode(1048630, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantLoadClipInvalidLsmID = new ErrorCode(1048631, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantModifyPlaylist = new ErrorCode(1048632, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertPlaylist = new ErrorCode(1048633, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// The insert, move and lock variants are separate entries with consecutive values. For
		/// example, CantInsertClipChannelLocked is 0x100043 and CantMoveClipChannelLocked is
		/// 0x100044, so each variant has its own value.
		/// </summary>
		public static readonly ILogicErrorCode CantInsertClip = new ErrorCode(1048640, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantMoveClip = new ErrorCode(1048641, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertPlaylistChannelLocked = new ErrorCode(1048642, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertClipChannelLocked = new ErrorCode(1048643, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantMoveClipChannelLocked = new ErrorCode(1048644, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertPlaylistChannelLockedBy = new ErrorCode(1048645, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertClipChannelLockedBy = new ErrorCode(1048646, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantMoveClipChannelLockedBy = new ErrorCode(1048647, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertPlaylistChannelHasNoControl = new ErrorCode(1048648, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertPlaylistChannelSecContr = new ErrorCode(1048649, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 1048656 is 0x100050, reached from 1048649 = 0x100049 by the same six-value skip.
		/// </summary>
		public static readonly ILogicErrorCode CantInsertClipChannelSecContr = new ErrorCode(1048656, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantMoveClipChannelSecContr = new ErrorCode(1048657, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantLoadPlaylist = new ErrorCode(1048658, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode FailedMakingPLOnline = new ErrorCode(1048659, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantCreateGroup = new ErrorCode(1048660, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TenSecBefLIVE = new ErrorCode(1048661, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode TcNotInRange = new ErrorCode(1048662, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantMakePlaylistOnline = new ErrorCode(1048663, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantInsertClipTooManyItems = new ErrorCode(1048664, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode PrvChannel = new ErrorCode(1048665, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 1048672 is 0x100060, following 1048665 = 0x100059. This run keeps the false, true, true
		/// flags of the block before it.
		/// </summary>
		public static readonly ILogicErrorCode CantLoadTimeline = new ErrorCode(1048672, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode NoPLOnChannel = new ErrorCode(1048673, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantLoadClipInvalidClipID = new ErrorCode(1048674, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantFindTCOpenChExplor = new ErrorCode(1048675, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CantFindPlaylistWithName = new ErrorCode(1048676, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode BadXmlFileFormat = new ErrorCode(1048677, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// From BadXmlTag up to Leaving at 0x100087, the flags follow the message type. Info_User
		/// entries pass false, false, true, while the Error_User entries among them, such as
		/// BadPLName and BadPLVideoFormat, pass true, false, true.
		/// </summary>
		public static readonly ILogicErrorCode BadXmlTag = new ErrorCode(1048678, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode UnknownAttribute = new ErrorCode(1048679, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLName = new ErrorCode(1048680, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLCreationDate = new ErrorCode(1048681, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLVideoFormat = new ErrorCode(1048688, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLAuxTrackID = new ErrorCode(1048689, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLITUmID = new ErrorCode(1048690, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLITValue = new ErrorCode(1048691, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLITTimecode = new ErrorCode(1048692, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLITDuration = new ErrorCode(1048693, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLITSpeed = new ErrorCode(1048694, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLITValueIgnored = new ErrorCode(1048695, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLITDefault = new ErrorCode(1048696, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLITTagValue = new ErrorCode(1048697, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// 1048704 is 0x100080, reached from 1048697 = 0x100079 by the usual six-value skip.
		/// </summary>
		public static readonly ILogicErrorCode BadPLITTagTimecode = new ErrorCode(1048704, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLCommentValue = new ErrorCode(1048705, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode BadPLGroupValue = new ErrorCode(1048706, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode StartImport = new ErrorCode(1048707, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode ImportSucceeded = new ErrorCode(1048708, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode ImportFailed = new ErrorCode(1048709, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode Entering = new ErrorCode(1048710, LogicUserMessageType.Info_User, false, false, true);
		public static readonly ILogicErrorCode Leaving = new ErrorCode(1048711, LogicUserMessageType.Info_User, false, false, true);
		/// <summary>
		/// ClipNotFound through InconsistentPLVideoFormat, 0x100088 to 0x100097, all use Error_User
		/// with true, false, true.
		/// </summary>
		public static readonly ILogicErrorCode ClipNotFound = new ErrorCode(1048712, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode OnlyOnePlaylist = new ErrorCode(1048713, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// 1048720 is 0x100090, the start of the last run written as decimal literals.
		/// </summary>
		public static readonly ILogicErrorCode NoPLITPosition = new ErrorCode(1048720, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode NoPLGroupValue = new ErrorCode(1048721, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode PLGroupBoundariesError = new ErrorCode(1048722, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode BadPLGroupValueIgnored = new ErrorCode(1048723, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode MissingPLGroupValueIgnored = new ErrorCode(1048724, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode MissingPLITTagValueIgnored = new ErrorCode(1048725, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode MissingPLITValueIgnored = new ErrorCode(1048726, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode InconsistentPLVideoFormat = new ErrorCode(1048727, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// CannotExportPLWithNoName, 0x100098, is the only entry in this file whose flags are true,
		/// true, false.
		/// </summary>
		public static readonly ILogicErrorCode CannotExportPLWithNoName = new ErrorCode(1048728, LogicUserMessageType.Error_User, true, true, false);
		/// <summary>
		/// 1048729 is 0x100099, the highest decimal literal here. The next value, 0x100100,
		/// continues the same digit pattern, and from there on the literals are written in hex.
		/// </summary>
		public static readonly ILogicErrorCode CantFindPlaylistWithLsmID = new ErrorCode(1048729, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// 0x100100 is 1048832, StartRange plus 256. Values from here to 0x100128 keep
		/// decimal-looking low digits, so nothing in this file takes 0x10010A to 0x10010F or
		/// 0x10011A to 0x10011F.
		/// </summary>
		public static readonly ILogicErrorCode PlaylistError = new ErrorCode(0x100100, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode NoClipFound = new ErrorCode(0x100101, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode PlaylistLoaded = new ErrorCode(0x100102, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode NoHiClipFoundInAsset = new ErrorCode(0x100103, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode NoLoClipFoundInAsset = new ErrorCode(0x100104, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// ChannelAlreadyOpenedOnPlaylistPanel breaks this run's true, false, true flags with
		/// false, true, true. CannotInsertClipNormalInFillPL, two lines below, keeps the run's
		/// flags but uses Info_User.
		/// </summary>
		public static readonly ILogicErrorCode ChannelAlreadyOpenedOnPlaylistPanel = new ErrorCode(0x100105, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CannotInsertClipKeyInPlaylistFill = new ErrorCode(0x100106, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode CannotInsertClipNormalInFillPL = new ErrorCode(0x100107, LogicUserMessageType.Info_User, true, false, true);
		public static readonly ILogicErrorCode CannotInsertKeyClipInPlaylistBecauseOfSeveralFillClip = new ErrorCode(0x100108, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// From 0x100109 onward, most entries pass false as the third flag, with the first two set
		/// to either false, true or true, false. The exceptions that still pass true as the third
		/// flag are 0x100116 to 0x100121 and 0x100126.
		/// </summary>
		public static readonly ILogicErrorCode GPIIsNotConfigured = new ErrorCode(0x100109, LogicUserMessageType.Error_User, false, true, false);
		/// <summary>
		/// 0x100110 follows 0x100109 directly under the digit pattern; its decimal value is
		/// 1048848.
		/// </summary>
		public static readonly ILogicErrorCode PlaylistUnSynchronised = new ErrorCode(0x100110, LogicUserMessageType.Info_User, true, false, false);
		public static readonly ILogicErrorCode BadJumpOnTime = new ErrorCode(0x100111, LogicUserMessageType.Error_User, false, true, false);
		public static readonly ILogicErrorCode BadMacroCommandeOnBlackClip = new ErrorCode(0x100112, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode LsmIDAlreadyExists = new ErrorCode(0x100113, LogicUserMessageType.Error_User, false, true, false);
		public static readonly ILogicErrorCode LsmWithNoSerialConnection = new ErrorCode(0x100114, LogicUserMessageType.Error_User, false, true, false);
		public static readonly ILogicErrorCode LsmNotCorrespondingToChannel = new ErrorCode(0x100115, LogicUserMessageType.Error_User, false, true, false);
		public static readonly ILogicErrorCode CannotInsertNonKeyClipInKeyPL = new ErrorCode(0x100116, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode PlFillKeyAlreadyAssociated = new ErrorCode(0x100117, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CannotAssociatedFillWithFill = new ErrorCode(0x100118, LogicUserMessageType.Error_User, true, false, true);
		public static readonly ILogicErrorCode CannotAssociatedKeyWithKey = new ErrorCode(0x100119, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// CannotInsertPLFillToKey holds 0x100121 but is declared before 0x100120. Static fields
		/// are initialized in textual order, but each keeps its own literal, so the order changes
		/// no value.
		/// </summary>
		public static readonly ILogicErrorCode CannotInsertPLFillToKey = new ErrorCode(0x100121, LogicUserMessageType.Error_User, false, true, true);
		public static readonly ILogicErrorCode CannotInsertPLNotKeyToKey = new ErrorCode(0x100120, LogicUserMessageType.Error_User, false, true, true);
		/// <summary>
		/// BadJumpOnTimeWarning at 0x100122 uses Info_User with true, false, false. BadJumpOnTime
		/// at 0x100111 uses Error_User with false, true, false, so the two differ in both type and
		/// flags.
		/// </summary>
		public static readonly ILogicErrorCode BadJumpOnTimeWarning = new ErrorCode(0x100122, LogicUserMessageType.Info_User, true, false, false);
		/// <summary>
		/// The three MacroCommand entries, 0x100123 to 0x100125, share Error_User and true, false,
		/// false with BadMacroCommandeOnBlackClip at 0x100112.
		/// </summary>
		public static readonly ILogicErrorCode MacroCommandNotApplied = new ErrorCode(0x100123, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode MacroCommandCurrentPositionNotApplied = new ErrorCode(0x100124, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode MacroCommandOutsideOfBorne = new ErrorCode(0x100125, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode PlaylistToMoveLoaded = new ErrorCode(0x100126, LogicUserMessageType.Error_User, true, false, true);
		/// <summary>
		/// The last two entries end the range at 0x100128 (1048872), both using Info_User with
		/// true, false, false.
		/// </summary>
		public static readonly ILogicErrorCode PlaylistNotLinkedUnSynchronised = new ErrorCode(0x100127, LogicUserMessageType.Info_User, true, false, false);
		public static readonly ILogicErrorCode LinkedPlaylistStillOffline = new ErrorCode(0x100128, LogicUserMessageType.Info_User, true, false, false);
	}
}
