/*
 * Control panel error codes held as static fields, registered by number as the class's static
 * initializers run. The first two are task-bar errors, and the rest are popups. Warnings cover
 * clip lookups by identifier, preload position and in or out point updates, while errors cover
 * playlist and timeline loading. All are logged and use the short constructor, so OSD and
 * broadcast are off and retry is on.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class ControlPanelErrorCodes
    {
        public ControlPanelErrorCodes()
        {
        }


		/// <summary>
		/// StartRange is 0x30000 and the first code is 196609. Nothing in ErrorCode enforces this
		/// lower bound.
		/// </summary>
		internal static readonly int StartRange = 196608;	// No value should be less than this...


		/// <summary>
		/// Only these two clip codes appear in the task bar instead of a popup.
		/// </summary>
		public static readonly ILogicErrorCode CantModifyClip =
			new ErrorCode(196609, LogicUserMessageType.Error,true, false, true);

		public static readonly ILogicErrorCode CantCreateClipNoInOut =
			new ErrorCode(196610, LogicUserMessageType.Error,true, false, true);

		/// <summary>
		/// From here on, every code is a popup and none goes in the task bar.
		/// </summary>
		public static readonly ILogicErrorCode ChannelAlreadyOpened =
			new ErrorCode(196611, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantLoadDistantPL =
			new ErrorCode(196612, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantLoadOfflinePL =
			new ErrorCode(196613, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantLoadEmptyPL =
			new ErrorCode(196614, LogicUserMessageType.Error, false, true, true);


		// TCA
		public static readonly ILogicErrorCode InvalidLsmIDFormat =
			new ErrorCode(196615, LogicUserMessageType.Warning, false, true, true);

		public static readonly ILogicErrorCode CantLoadClipNoClipWithLsmID =
			new ErrorCode(196616, LogicUserMessageType.Warning, false, true, true);


		// FileID
		public static readonly ILogicErrorCode CantLoadClipNoClipWithName =
			new ErrorCode(196617, LogicUserMessageType.Warning, false, true, true);

		/// <summary>
		/// 196617 (0x30009) is followed by 196624 (0x30010) because the offsets skip hex values
		/// that contain a digit above 9. The same skip happens again at 196640 (0x30020).
		/// </summary>
		public static readonly ILogicErrorCode PreloadBeforeCueIn =
			new ErrorCode(196624, LogicUserMessageType.Warning, false, true, true);


		public static readonly ILogicErrorCode PreloadBeforeCueOut =
			new ErrorCode(196625, LogicUserMessageType.Warning, false, true, true);

		public static readonly ILogicErrorCode AVMatNotAvailable =
			new ErrorCode(196626, LogicUserMessageType.Warning, false, true, true);

		public static readonly ILogicErrorCode UpdateOutLowerIn =
			new ErrorCode(196627, LogicUserMessageType.Warning, false, true, true);

		public static readonly ILogicErrorCode UpdateOutLowerLimit =
			new ErrorCode(196628, LogicUserMessageType.Warning, false, true, true);

		public static readonly ILogicErrorCode UpdateInLowerLimit =
			new ErrorCode(196629, LogicUserMessageType.Warning, false, true, true);

		/// <summary>
		/// Timeline load failures are errors, while the clip lookups and point updates around them
		/// are warnings.
		/// </summary>
		public static readonly ILogicErrorCode CantLoadDistantTimeline =
			new ErrorCode(196630, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantLoadOfflineTimeline =
			new ErrorCode(196631, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantLoadTimelineOnGangedChannel =
			new ErrorCode(196632, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode NoAssociatedPlayerForTimeline =
			new ErrorCode(196633, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode AssociatedPlayerGangedForTimeline =
			new ErrorCode(196640, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode AssociatedPlayerLockedForTimeline =
			new ErrorCode(196641, LogicUserMessageType.Error, false, true, true);


	    // VariantID
	    public static readonly ILogicErrorCode CantLoadClipNoClipWithVarID =
	        new ErrorCode(196642, LogicUserMessageType.Warning, false, true, true);


	    // Unique Material Id
	    public static readonly ILogicErrorCode CantLoadClipNoClipWithUmID =
	        new ErrorCode(196643, LogicUserMessageType.Warning, false, true, true);
	}
}
