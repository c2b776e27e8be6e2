/*
 * Defines shared error-code objects for one group, each created once at type initialization and
 * exposed as a public static field, with values above StartRange, 0x60000. The low hex digits
 * count like decimal numbers, so the decimal literals jump wherever a hex digit A to F would
 * appear.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	internal class VTRErrorCodes
	{
		/// <summary>
		/// StartRange is 393216. The entries are literals rather than values computed from it; for
		/// example, 393217 is 0x60001.
		/// </summary>
		internal static readonly int StartRange = 0x60000;
		/// <summary>
		/// 0x60001 to 0x60009 all pass true, false, false across three message types, including
		/// User, which in this document appears only in this group.
		/// </summary>
		public static readonly ILogicErrorCode VtrAutoEditAborted = new ErrorCode(393217, LogicUserMessageType.Info_User, true, false, false);
		public static readonly ILogicErrorCode VtrBatchDigitizeAborted = new ErrorCode(393218, LogicUserMessageType.Info_User, true, false, false);
		public static readonly ILogicErrorCode VtrClipCreated = new ErrorCode(393219, LogicUserMessageType.User, true, false, false);
		public static readonly ILogicErrorCode VtrClipCreatedWithName = new ErrorCode(393220, LogicUserMessageType.User, true, false, false);
		public static readonly ILogicErrorCode VtrAutoEditFinished = new ErrorCode(393221, LogicUserMessageType.Info_User, true, false, false);
		public static readonly ILogicErrorCode VtrMakeClipTimeout = new ErrorCode(393222, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode VtrMakeClipFailed = new ErrorCode(393223, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode VtrMakeClipError = new ErrorCode(393224, LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode VtrClipError = new ErrorCode(393225, LogicUserMessageType.Error_User, true, false, false);
		/// <summary>
		/// 393232 is 0x60010, following 393225 = 0x60009. InvalidVtrSpeed is the only entry here
		/// with false, true, false, and every later entry passes true, true, false.
		/// </summary>
		public static readonly ILogicErrorCode InvalidVtrSpeed = new ErrorCode(393232, LogicUserMessageType.Error_User, false, true, false);
		public static readonly ILogicErrorCode InconsistentVideoFormat = new ErrorCode(393233, LogicUserMessageType.Info_User, true, true, false);
		public static readonly ILogicErrorCode ProfileExists = new ErrorCode(393234, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode ProfileNotSaved = new ErrorCode(393235, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode ProfileSaved = new ErrorCode(393236, LogicUserMessageType.User, true, true, false);
		public static readonly ILogicErrorCode InvalidVtrNumber = new ErrorCode(393237, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode OnlyXT2 = new ErrorCode(393238, LogicUserMessageType.Info_User, true, true, false);
		public static readonly ILogicErrorCode CantLoadBatchListInvalidVideoFormat = new ErrorCode(393239, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode ImportBatchListFailed = new ErrorCode(393240, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode ImportBatchListSucceeded = new ErrorCode(393241, LogicUserMessageType.User, true, true, false);
		/// <summary>
		/// 393248 is 0x60020, following 393241 = 0x60019, and the group ends at 0x60021.
		/// </summary>
		public static readonly ILogicErrorCode ImportBatchListInvalidFile = new ErrorCode(393248, LogicUserMessageType.Error_User, true, true, false);
		public static readonly ILogicErrorCode ImportBatchListErrorInFile = new ErrorCode(393249, LogicUserMessageType.Error_User, true, true, false);

	}
}
