/*
 * Read-only NACK data: a SynchroDB return code, a request operation number and the clip ID.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicNACKReceivedData
	{
		ushort SynchroDBRC { get; }

		uint NumRequestOperation { get; }

        int ClipID { get; }
	}
}
