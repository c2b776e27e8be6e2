/*
 * Two grid column error codes, for drag and move, held as static fields. Each registers under its
 * number when the class's statics initialize and is shown as a logged popup.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal class GridControlErrorCodes
    {
		internal static readonly int StartRange = 1114112;	// No value should be less than this...

        public GridControlErrorCodes()
        {
        }


		public static readonly ILogicErrorCode DragColumnError =
			new ErrorCode(1114113, LogicUserMessageType.Error, false, true, true);

		public static readonly ILogicErrorCode MoveColumnError =
			new ErrorCode(1114114, LogicUserMessageType.Error, false, true, true);
	}
}
