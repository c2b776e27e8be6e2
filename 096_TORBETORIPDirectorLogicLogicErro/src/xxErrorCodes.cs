/*
 * Declares three error codes numbered from 0x170000, giving 0x170001 through 0x170003.
 * ErrorServer.Init reads StartRange so that these static fields are created at server
 * initialization.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class xxErrorCodes
    {
        internal static readonly int StartRange = 0x170000;

        public static readonly ILogicErrorCode xxxTODO1 = new ErrorCode((int)(StartRange + 1), LogicUserMessageType.NONE, false, true, true);

        public static readonly ILogicErrorCode xxxTODO2 = new ErrorCode((int)(StartRange + 2), LogicUserMessageType.NONE, false, true, true);

        public static readonly ILogicErrorCode xxxTODO3 = new ErrorCode((int)(StartRange + 3), LogicUserMessageType.NONE, false, true, true);

    }
}
