/*
 * Read-only pair of a SynchroDB return code and a request operation number.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipMovedErrorData
	{

        ushort SynchroDBRC { get; }

		uint NumRequestOperation { get; }

	}
}
