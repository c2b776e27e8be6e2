/*
 * Declares shared error-code objects for one group of user errors. Each object is created once
 * when the type is initialized and is exposed through a public static field whose reference cannot
 * be replaced afterwards; the values sit just above StartRange, 0x50000.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	internal class PlayRecStateMachineErrorCodes
	{
		/// <summary>
		/// StartRange is 327680. The entries below are literals equal to StartRange plus 1 to 7,
		/// not values computed from this field; for example, 327681 is 0x50001. All seven pass
		/// Error_User with the flags true, false, false.
		/// </summary>
		internal static readonly int StartRange = 0x50000;

		public static readonly ILogicErrorCode ChannelLocked			= new ErrorCode(327681,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode CannotControlChannel		= new ErrorCode(327682,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode CannotViewClip			= new ErrorCode(327683,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode CannotViewPlaylist		= new ErrorCode(327684,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode TimelineLoaded			= new ErrorCode(327685,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode CannotControlPgmPrvChannel= new ErrorCode(327686,  LogicUserMessageType.Error_User, true, false, false);
		public static readonly ILogicErrorCode FailedToSendToXT			= new ErrorCode(327687,  LogicUserMessageType.Error_User, true, false, false);

	}
}
