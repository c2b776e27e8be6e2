/*
 * Read-only multicam NACK data: the IP clip ID, a SynchroDB return code and the caller's Guid.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicNackMulticamAPIData
    {
        int IPClipID { get; }

        ushort SynchroDBRC { get; }

        Guid CallerId { get; }


    }
}
