/*
 * Ingest scheduler error codes held as static fields, each registered by number as the class's
 * static initializers run. The early codes, up to DisplayFatalError, are popups except
 * CantInsertChannels. From CantCreateClipsLonger on, the codes go to the task bar instead, except
 * GrowingInProgress, which uses both. The short constructor leaves OSD and broadcast off and retry
 * on for every code.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class IngestSchedulerErrorCodes
    {
        public IngestSchedulerErrorCodes()
        {
        }

		/// <summary>
		/// StartRange is 0x70000 and codes start at 458753. Nothing in ErrorCode checks numbers
		/// against this bound.
		/// </summary>
		internal static readonly int StartRange = 458752;	// No value should be less than this...

		public static readonly ILogicErrorCode InitSchedIncompleteDB =
			new ErrorCode(458753, LogicUserMessageType.Error, false, true, true);


		public static readonly ILogicErrorCode InitSchedUnkError =
			new ErrorCode(458754, LogicUserMessageType.Error, false, true, true);


		/// <summary>
		/// This is the only Warning in the class, and every other code except one Info code is an
		/// Error.
		/// </summary>
		public static readonly ILogicErrorCode TryAgainChannelNotInit =
			new ErrorCode(458755, LogicUserMessageType.Warning, false, true, true);


		public static readonly ILogicErrorCode NotEnoughCapacity =
			new ErrorCode(458756, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode ErrorWhileScheduling =
			new ErrorCode(458757, LogicUserMessageType.Error, false, true, true);

		/// <summary>
		/// This is the only Info code and the only one with task bar, popup and log file all off,
		/// so just its number and level reach a handler.
		/// </summary>
		public static readonly ILogicErrorCode ClipCreationScheduled =
			new ErrorCode(458758, LogicUserMessageType.Info, false, false, false);

		public static readonly ILogicErrorCode NotAuthorizedControlChannel =
			new ErrorCode(458759, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode ErrorText =
			new ErrorCode(458760, LogicUserMessageType.Error, false, true, true); // This ErrorCode is used for debug purpose.



		/// <summary>
		/// This is the first code here that goes to the task bar rather than a popup.
		/// </summary>
		public static readonly ILogicErrorCode CantInsertChannels =
			new ErrorCode(458761, LogicUserMessageType.Error, true, false, true);


		/// <summary>
		/// 458761 (0x70009) is followed by 458768 (0x70010), because hex offsets containing a digit
		/// above 9 are skipped. The same skip occurs at 458784 (0x70020).
		/// </summary>
		public static readonly ILogicErrorCode LoadFatalError =
			new ErrorCode(458768, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode DisplayFatalError =
			new ErrorCode(458769, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode CantCreateClipsLonger =
			new ErrorCode(458770, LogicUserMessageType.Error, true, false, true);


		/// <summary>
		/// GrowingInProgress is the only code in this class shown in both the task bar and a popup.
		/// </summary>
		public static readonly ILogicErrorCode GrowingInProgress =
			new ErrorCode(458771, LogicUserMessageType.Error, true, true, true);


		public static readonly ILogicErrorCode UpdateFailled =
			new ErrorCode(458772, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode ClipNotYetStarted =
			new ErrorCode(458773, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode MaxRetryAttemptToUpdate =
			new ErrorCode(458774, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode MaxRetryAttemptToCreate =
			new ErrorCode(458775, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode ClipAlreadyFinished =
			new ErrorCode(458776, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode OperationPendingOnThisClip =
			new ErrorCode(458777, LogicUserMessageType.Error, true, false, true);


		/// <summary>
		/// The last two codes sit at 0x70020 and 0x70021.
		/// </summary>
		public static readonly ILogicErrorCode MinimumTimesAllowForUpdateTC =
			new ErrorCode(458784, LogicUserMessageType.Error, true, false, true);

		public static readonly ILogicErrorCode CannotDeleteCategory =
			new ErrorCode(458785, LogicUserMessageType.Error, true, false, true);

	}
}
