/*
 * Defines how favourite channels and a favourite layout are stored per machine Guid. Each channel
 * row exposes a byte key, the channel serial number, number, type and name, and the owning machine
 * Guid as read-only wrappers. The static interface saves and deletes channel rows by byte key and
 * machine Guid, loads all rows for a machine, and saves or loads a RemoteBLayout. Each call
 * returns its result wrapped in ReturnCodeGeneric.
 */
#region USING

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoteBFavouriteChannel : IDADataObjectBase<IDARemoteBFavouriteChannel>
    {
        DataPrimitif<byte> FKEY { get; }
        DataPrimitif<int> ChannelSN { get;}
        DataPrimitif<byte> ChannelNum { get;}
        DataPrimitif<Guid> MachineGuid { get;}
        DataEnum<CIPRemoteConstants.ChannelType, byte> ChannelType { get;}
        DataPrimitif<string> ChannelName { get;}
    }

    internal interface IDARemoteBFavouriteChannelStatic
    {
        ReturnCodeGeneric<Int32> SaveFavouriteChannelInDB(byte _RemoteKey, CIPRemoteConstants.ChannelType _channelType,
            int _SN, int _channelNum, Guid _machineGuid, string _channelName);
        ReturnCodeGeneric<Int32> DeleteFavouriteChannelInDB(byte _RemoteKey, Guid _machineGuid);
        ReturnCodeGeneric<List<IDARemoteBFavouriteChannel>> LoadFavouriteChannelFromDB(Guid _MachineGuid);
        ReturnCodeGeneric<int> SaveFavouriteLayoutInDB(Guid _machineGuid, CIPRemoteConstants.RemoteBLayout _layout);
        ReturnCodeGeneric<CIPRemoteConstants.RemoteBLayout> LoadFavouriteLayoutFromDB(Guid _MachineGuid);
    }
}
