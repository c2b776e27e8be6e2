/*
 * Holds the client database error codes as static readonly ErrorCode objects, which callers pass
 * around and which the error registry can look up by number. Each initializer runs the ErrorCode
 * constructor, and that constructor adds the object to the registry. A code can therefore be found
 * only after this class's static fields have been initialized, which happens no later than the
 * first read of one of them. The three booleans are, in order, task bar, popup and log file. Every
 * code here is logged, and the short constructor leaves OSD and broadcast off and retry on.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class ClientDBErrorCodes
    {
        /// <summary>
        /// Every error code is static, so an instance carries no state, but creating one still
        /// forces the static initializers, and with them registration, to have run.
        /// </summary>
        public ClientDBErrorCodes()
        {
        }

		/// <summary>
		/// StartRange is 0x120000, and codes start one above it. The ErrorCode constructor never
		/// compares a number with StartRange, so keeping new numbers above it is a convention kept
		/// by hand.
		/// </summary>
		internal static readonly int StartRange = 1179648;	// No value should be less than this...

		/// <summary>
		/// These first two codes are warnings shown as a popup only, not in the task bar, unlike
		/// the task-bar errors that follow them.
		/// </summary>
		public static readonly ILogicErrorCode CantCreateBinRuleItemsNotFilled =
			new ErrorCode(1179649, LogicUserMessageType.Warning,false, true, true);

		public static readonly ILogicErrorCode CantUpdateBinRuleItemsNotFilled =
			new ErrorCode(1179650, LogicUserMessageType.Warning,false, true, true);

		/// <summary>
		/// Task bar plus log file, with no popup, is the pattern most codes in this class use from
		/// here on.
		/// </summary>
		public static readonly ILogicErrorCode CantCreateBinRule =
			new ErrorCode(1179651, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantUpdateBinRule =
			new ErrorCode(1179652, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDeleteOldBinRule =
			new ErrorCode(1179653, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantAddBinruleEntries =
			new ErrorCode(1179654, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantDelBinruleEntries =
			new ErrorCode(1179655, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode FieldNameMandatory =
			new ErrorCode(1179656, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode ErrorText =
			new ErrorCode(1179657, LogicUserMessageType.Error, false, true, true);


		/// <summary>
		/// The numbering jumps from 1179657 to 1179664 because, in hexadecimal, the offsets run
		/// like decimal digits: 0x120009 is followed by 0x120010. The same skip recurs at 1179680,
		/// 1179696, 1179712 and 1179728. CantLoadNetworkPL is also the only code in this class
		/// shown both in the task bar and as a popup.
		/// </summary>
		public static readonly ILogicErrorCode CantLoadNetworkPL =
			new ErrorCode(1179664, LogicUserMessageType.Error, true, true, true);

		public static readonly ILogicErrorCode CantLoadClipInfo =
			new ErrorCode(1179665, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantLoadClipInfoNoClip =
			new ErrorCode(1179666, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantLoadClipInfoInvQuery =
			new ErrorCode(1179667, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantCreatePL =
			new ErrorCode(1179668, LogicUserMessageType.Error, true, false, true);


		public static readonly ILogicErrorCode CantDelNonEmptyBinTree =
			new ErrorCode(1179669, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDeleteItems =
			new ErrorCode(1179670, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDeleteClips =
			new ErrorCode(1179671, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDeleteBins =
			new ErrorCode(1179672, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode NothingToDelete =
			new ErrorCode(1179673, LogicUserMessageType.Error, true, false, true);
				

		public static readonly ILogicErrorCode CantDeletePlaylists =
			new ErrorCode(1179680, LogicUserMessageType.Error, true, false, true);

		/// <summary>
		/// Filter save and delete failures go to a popup rather than the task bar, as the bin-rule
		/// entry errors above do.
		/// </summary>
		public static readonly ILogicErrorCode CantSaveFilter =
			new ErrorCode(1179681, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantDeleteFilters =
			new ErrorCode(1179682, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode ClipOnDiffServers =
			new ErrorCode(1179683, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode DatabaseError =
			new ErrorCode(1179684, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode NoKeyClip =
			new ErrorCode(1179685, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode NotAFillClip =
			new ErrorCode(1179686, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CouldNotDefineFillKey =
			new ErrorCode(1179687, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CtrlNoEffect =
			new ErrorCode(1179688, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantOpenBin =
			new ErrorCode(1179689, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantOpenLogSheet =
			new ErrorCode(1179696, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantCreateThumbnail =
			new ErrorCode(1179697, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode ClipsInClipBin =
			new ErrorCode(1179698, LogicUserMessageType.Error, true, false, true); // This clip release all clip inserted in associated ClipBin.

		public static readonly ILogicErrorCode NothingToRemove =
			new ErrorCode(1179699, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantRemoveClipFromBin  =
			new ErrorCode(1179700, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantRenamePlaylist =
			new ErrorCode(1179701, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantBreakFillKeyLink =
			new ErrorCode(1179702, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantLinkClips  =
			new ErrorCode(1179703, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantUnlinkClips  =
			new ErrorCode(1179704, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDelPLLoadedChannel  =
			new ErrorCode(1179705, LogicUserMessageType.Error, true, false, true);



		public static readonly ILogicErrorCode CantCreateLogTree =
			new ErrorCode(1179712, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantRenameLogTree =
			new ErrorCode(1179713, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantRenameBinTree =
			new ErrorCode(1179714, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantRenameBin =
			new ErrorCode(1179715, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantCreateBinTree =
			new ErrorCode(1179716, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantCreateBin =
			new ErrorCode(1179717, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode BinIntoBinTree =
			new ErrorCode(1179718, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDeleteBinRule =
			new ErrorCode(1179719, LogicUserMessageType.Error, true, false, true);

		/// <summary>
		/// This is one of only three Info-level codes in this class, with NewBinRuleCreated and
		/// NewBinRuleUpdated, so a caller that must tell an outcome from a failure has to check
		/// Level.
		/// </summary>
		public static readonly ILogicErrorCode BinRuleDeleted =
			new ErrorCode(1179720, LogicUserMessageType.Info, true, false, true);	// This Error Code is used by the client for dragdrop managing.

		public static readonly ILogicErrorCode CantCreatePLStdiXT =
			new ErrorCode(1179721, LogicUserMessageType.Error, true, false, true);	// Says that it's impossible to create a StdiXT "cloned" PL when at least one item in the PL has one of his (displayable) field modified.


		public static readonly ILogicErrorCode CantFillPL =
			new ErrorCode(1179728, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantFillPLWrongNode =
			new ErrorCode(1179729, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantDelItemOrSubItems =
			new ErrorCode(1179730, LogicUserMessageType.Error, true, false, true);


		public static readonly ILogicErrorCode NewBinRuleCreated =
			new ErrorCode(1179731, LogicUserMessageType.Info, true, false, true);

		public static readonly ILogicErrorCode NewBinRuleUpdated =
			new ErrorCode(1179732, LogicUserMessageType.Info, true, false, true);

		public static readonly ILogicErrorCode CantSetNextClip =
			new ErrorCode(1179733, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CantClearNextClip =
			new ErrorCode(1179734, LogicUserMessageType.Error, true, false, true);

		/// <summary>
		/// CantImportSearchFilter is shown as a popup, not in the task bar, matching the other
		/// filter codes.
		/// </summary>
		public static readonly ILogicErrorCode CantImportSearchFilter =
			new ErrorCode(1179735, LogicUserMessageType.Error, false, true, true);

		/// <summary>
		/// This is the highest number in the class, 0x120058. To keep the existing pattern, a new
		/// code takes the next offset whose hex digits are all 0 to 9.
		/// </summary>
		public static readonly ILogicErrorCode CantDeleteClipProtected =
			new ErrorCode(1179736, LogicUserMessageType.Error, true, false, true);
	}
}
