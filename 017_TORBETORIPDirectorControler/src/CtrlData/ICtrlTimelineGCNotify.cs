/*
 * A notification holding Instance, NumUser, TicketUser and NbGC as read-only DataPrimitif values,
 * plus a settable GCInfo array.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlTimelineGCNotify
    {

        DataPrimitif<byte>          Instance    { get; }
        DataPrimitif<byte>          NumUser     { get; }
        DataPrimitif<UInt32>        TicketUser  { get; }
        DataPrimitif<byte>          NbGC        { get; }
        /// <summary>
        /// A plain array separate from NbGC; nothing here keeps its Length equal to the NbGC value,
        /// so check both before indexing.
        /// </summary>
        ICtrlTimelineGCInfo[]       GCInfo      { get; set; }

    }
}
