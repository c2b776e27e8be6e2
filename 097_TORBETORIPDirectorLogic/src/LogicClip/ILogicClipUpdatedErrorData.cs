/*
 * Read-only error data: a SynchroDB return code, a request operation number and the IP clip ID.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipUpdatedErrorData
	{

		ushort SynchroDBRC { get; }

		uint NumRequestOperation { get; }
	
        int IPClipID { get; }

	}
}
