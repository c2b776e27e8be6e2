/*
 * Describes a player item read from the database as a gangable data object. Each field is exposed
 * only as a DataPrimitif or DataEnum holder through a get-only property, so the holder itself
 * can't be replaced by assignment.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstracts PlayerItem from the database.
    /// </summary>
    internal interface IDAPlayerItem : IDAGangable<IDAPlayerItem>
    {
        DataPrimitif<int> PlayerID { get; }
        DataPrimitif<UInt32> LsmSerialNum { get; }
        DataPrimitif<byte> Num { get; }
        DataPrimitif<string> Name { get; }
        /// <summary>
        /// Online, like Mode and Role below, pairs a CIPRemoteConstants enum with a byte as its
        /// stored type.
        /// </summary>
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; }
        DataPrimitif<UInt32> PlayerLiveTrainLsmSN { get; }
        DataPrimitif<string> PlayerLiveTrainCamera { get; }
        DataPrimitif<int> LockUserID { get; }
        DataPrimitif<bool> IsMix { get; }
        DataPrimitif<byte> PgmPrvMode { get; }
        DataPrimitif<bool> HasAlreadyBeenOnline { get; }
        DataPrimitif<bool> CanControl { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        DataPrimitif<string> DefaultName { get; }
        DataPrimitif<bool> AsWillRunLog { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<byte> RollGroupID { get; }
        DataPrimitif<byte> IndexChannel { get; }
        void SetDefaultName();
    }
}
