/*
 * Declares the read-only contract for a source device entry: database and source identifiers,
 * filterable parameters, network location, and layout and locking values. Each member is a getter
 * wrapped in DataPrimitif or DataEnum. Most enums are stored as bytes, but Warning is stored as a
 * short. The interface has no base interfaces and no methods, so cloning and reloading are
 * declared only by ILogicSourceCtrlSourceItem.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_SOURCE_ITEM - 1003
    [LogicDataInfo("G4_LOGIC_SOURCE_ITEM", "V1.0.0.2", 1003)]
    internal interface ILogicSourceItem
    {

        #region Member
        DataPrimitif<uint> RecorderSerialNum { get; }
        DataPrimitif<uint> VtrRoutageMachineNum { get; }
        //Id of all the table from the DB
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// SourceID is kept separately from the database ID above.
        /// </summary>
        DataPrimitif<int> SourceID { get; }

        #region filterable parameter

        /// <summary>
        /// Guid gives a second key alongside the integer IDs.
        /// </summary>
        DataPrimitif<System.Guid> Guid { get; }
        DataPrimitif<string> UncUser { get; }
        DataPrimitif<string> UncPassword { get; }
        DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get; }
        DataPrimitif<bool> CanControl { get; }

        DataEnum<CIPRemoteConstants.SourceItemType, byte> Type { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        /// <summary>
        /// Warning is the only enum here stored as a short rather than a byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.SourceItemWarning, short> Warning { get; }
        DataEnum<CIPRemoteConstants.OnlineStatus,byte> Online { get; }
        DataPrimitif<bool> StreamAvailable { get; }
        DataPrimitif<string> XmlConfig { get; }

        DataPrimitif<string> SecPath { get; }
        DataPrimitif<string> PlayerLiveTrainCamera { get; }
        DataPrimitif<uint> PlayerLiveTrainLsmSN { get; }

        #endregion

        // Value populate during the config or the device discover
        DataPrimitif<string> IpAddress { get; }
        DataPrimitif<int> Port { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<byte> RecorderNum { get; }
        /// <summary>
        /// Num, RecorderNum and LsmSerialNum are separate numeric identities for the device.
        /// </summary>
        DataPrimitif<byte> Num { get; }   
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Description { get; }

        /// <summary>
        /// ColIndex is an int position, while LockUserID holds the id of the user holding the lock.
        /// </summary>
        DataPrimitif<int> ColIndex { get; }   
        DataPrimitif<string> UncPath { get; }   
        DataPrimitif<int> LockUserID { get; }   
        DataPrimitif<bool> HasAlreadyBeenOnline { get; }

        /// <summary>
        /// SourceItemTargetID and SourceItemDirectoryID are plain ints, separate from the
        /// controller-level TargetID on ILogicSourceCtrlSourceItem.
        /// </summary>
        DataPrimitif<int> SourceItemTargetID { get; }   
        DataPrimitif<int> SourceItemDirectoryID { get; }   
        #endregion


    }
}
