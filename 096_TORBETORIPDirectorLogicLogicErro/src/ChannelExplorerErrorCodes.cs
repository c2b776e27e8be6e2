/*
 * Declares three channel-explorer error codes as static fields. Each ErrorCode registers itself
 * under its number when this class's static fields are initialized. All three are errors shown as
 * a popup and written to the log, and none goes in the task bar.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class ChannelExplorerErrorCodes
    {
		internal static readonly int StartRange = 1245184;	// No value should be less than this...

        public ChannelExplorerErrorCodes()
        {
        }


		public static readonly ILogicErrorCode CantUpdateDefRecorder =
			new ErrorCode(1245185, LogicUserMessageType.Error, false, true, true);


		public static readonly ILogicErrorCode SyncErrorRecWithPlay =
			new ErrorCode(1245186, LogicUserMessageType.Error, false, true, true);	// Cf.CR SPS #05233

		public static readonly ILogicErrorCode SyncError =
			new ErrorCode(1245187, LogicUserMessageType.Error, false, true, true);	// Cf.CR SPS #05233

	}
}
