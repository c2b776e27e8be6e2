/*
 * Four error codes held as static fields and registered by number when the class's statics
 * initialize. All are popup errors that are written to the log and kept out of the task bar.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class EvnetroErrorCodes
	{
        public EvnetroErrorCodes()
        {
        }


		/// <summary>
		/// StartRange is 0x140000, and the codes run from 1310721 to 1310724.
		/// </summary>
		internal static readonly int StartRange = 1310720;	// No value should be less than this...

		public static readonly ILogicErrorCode IPSchedulerNotRunning =
			new ErrorCode(1310721, LogicUserMessageType.Error, false, true, true);


		public static readonly ILogicErrorCode ErrorInIniFile =
			new ErrorCode(1310722, LogicUserMessageType.Error, false, true, true);


		public static readonly ILogicErrorCode NoClipAssociated =
			new ErrorCode(1310723, LogicUserMessageType.Error, false, true, true);	// Cf. CR SPS #2214


		public static readonly ILogicErrorCode CantDeleteMedia =
			new ErrorCode(1310724, LogicUserMessageType.Error, false, true, true);


	}
}
