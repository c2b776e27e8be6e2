/*
 * Read-only error data: a SynchroDB return code, the IP clip ID and the caller's Guid.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipUpdatedErrorAPIData
	{

		ushort SynchroDBRC { get; }

		int IPClipID { get; }

        Guid CallerId { get; }

	}
}
