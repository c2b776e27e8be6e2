/*
 * Cloneable send-to entry: ID, FullPath, IsDefault flag, MachineGuid and a VtrBatchItemSentToType.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRemoteBSendToList : ICloneable
    {
        int  ID          {get; set;}
        string FullPath    {get; set;}
        bool IsDefault   {get; set;}
        Guid MachineGuid {get; set;}
        CIPRemoteConstants.VtrBatchItemSentToType Type {get; set;}
    }
}
