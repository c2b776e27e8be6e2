/*
 * Models send-to targets for a machine, each with an ID, full path, default flag, machine Guid and
 * a byte-backed target type. The static interface writes a whole list for one machine Guid in a
 * single call and reads it back, with both results wrapped in ReturnCodeGeneric.
 */
#region USING

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoteBSendToList : IDADataObjectBase<IDARemoteBSendToList>
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<String> FullPath { get; }
        DataPrimitif<Boolean> IsDefault { get; }
        DataPrimitif<Guid> MachineGuid { get; }
        DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> Type { get; }
    }

    internal interface IDARemoteBSendToListStatic
    {
        ReturnCodeGeneric<Boolean> SaveSendToListRemoteBInDB(Guid _MachineGuid, List<IDARemoteBSendToList> _sendToLists);
        ReturnCodeGeneric<List<IDARemoteBSendToList>> GetSendToListRemoteB(Guid _MachineGuid);
    }
}
