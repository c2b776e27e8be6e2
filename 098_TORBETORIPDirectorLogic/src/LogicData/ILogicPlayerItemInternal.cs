/*
 * Internal player view: get-only DataPrimitif and DataEnum wrappers for the player's stored
 * fields, plus cloning, equality and conversion to and from IDAPlayerItem.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What PlayerItem offers through this interface.
    /// </summary>
    internal interface ILogicPlayerItemInternal : ILogicPlayerItem
    {
        DataPrimitif<bool> AsWillRunLog { get; }
        DataPrimitif<bool> CanControl { get; }
        DataPrimitif<string> DefaultName { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<bool> HasAlreadyBeenOnline { get; }
        /// <summary>
        /// IndexChannel, Num and PlayerID are three distinct members typed byte, byte and int. None
        /// of them is derived from another here.
        /// </summary>
        DataPrimitif<byte> IndexChannel { get; }
        DataPrimitif<int> LockUserID { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        /// <summary>
        /// Mode, Online and Role each pair a CIPRemoteConstants enum with byte through DataEnum.
        /// </summary>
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
        DataPrimitif<byte> RollGroupID { get; }
        /// <summary>
        /// Clone returns object, so callers cast. From reads an IDAPlayerItem and To returns one.
        /// Equals accepts the public interface.
        /// </summary>
        object Clone();
        void From(IDAPlayerItem _da);
        IDAPlayerItem To();
        bool Equals(ILogicPlayerItem other);
    }
}
