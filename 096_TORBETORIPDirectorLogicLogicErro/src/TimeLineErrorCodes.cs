/*
 * Declares timeline error codes numbered upward from 0x200000. Lessthan10Frame is 0x200001 and
 * TimelineLoaded is 0x200002; both are created when the class is first initialized.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLog;
 

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class TimeLineErrorCodes
    {
        internal static readonly int StartRange = 0x200000;

        public static readonly ILogicErrorCode Lessthan10Frame = new ErrorCode((int)(StartRange + 1), LogicUserMessageType.NONE, true, true, true);

        public static readonly ILogicErrorCode TimelineLoaded = new ErrorCode((int)(StartRange + 2), LogicUserMessageType.NONE, true, false, true);

    }

}
