/*
 * Describes a cloneable, equatable player channel. Every attribute is a read-only DataPrimitif or
 * DataEnum wrapper: identity (Guid, PlayerID, Num, Name), control and lock state, online status,
 * mode, role and roll group.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPlayerItem : ICloneable, IEquatable<ILogicPlayerItem>
    {
        DataPrimitif<bool> AsWillRunLog { get; }
        DataPrimitif<bool> CanControl { get; }
        DataPrimitif<string> DefaultName { get; }
        /// <summary>
        /// IEquatable lets collections compare items; the interface does not fix which of these
        /// wrapped fields an implementation compares.
        /// </summary>
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<bool> HasAlreadyBeenOnline { get; }
        DataPrimitif<byte> IndexChannel { get; }
        DataPrimitif<int> LockUserID { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<byte> Num { get; }
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; }
        DataPrimitif<byte> PgmPrvMode { get; }
        DataPrimitif<bool> IsMix { get; }
        DataPrimitif<int> PlayerID { get; }
        DataPrimitif<string> PlayerLiveTrainCamera { get; }
        DataPrimitif<uint> PlayerLiveTrainLsmSN { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }

        /// <summary>
        /// A byte, the same type as ILogicRollGroup.ID, whose Players list holds ILogicPlayerItem
        /// entries.
        /// </summary>
        DataPrimitif<byte> RollGroupID { get; }
    }
}
