/*
 * Describes one send-to list entry with an ID, a FullPath, an IsDefault flag, a MachineGuid and a
 * CIPRemoteConstants.VtrBatchItemSentToType. Every member is settable, and the interface has no
 * access modifier, so it is internal to its assembly.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRemoteBSendToList
    {
        Int32                                       ID { get; set; }
        String                                      FullPath { get; set; }
        Boolean                                     IsDefault { get; set; }
        Guid                                        MachineGuid { get; set; }
        CIPRemoteConstants.VtrBatchItemSentToType   Type { get; set; }
    }
}
