/*
 * Declares the base source item contract, which IDASourceCtrlSourceItem extends and many
 * IDASourceItemStatic queries return. It holds connection values (IpAddress, Port, and the Unc
 * path, user and password), serial numbers, and lock, online, mode, role and warning state. It
 * also declares four methods that return derived values. Almost every value is wrapped as
 * DataPrimitif, or as DataEnum, which pairs a CIPRemoteConstants enum with a byte or short type
 * argument.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASourceItem : IDADataObjectBase<IDASourceItem>
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> CanControl { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ColIndex { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Description { get; }
        /// <summary>
        /// These two methods sit among the properties and return a bare int, with no ReturnCode
        /// wrapper, unlike GetRelatedRecorder.
        /// </summary>
        int GetCorrespondingAsset();
        int GetCorrespondingAssetItem();
        string GetDefaultName();
        /// <summary>
        /// GetRelatedRecorder is the one method here whose result comes inside ReturnCodeGeneric,
        /// holding a long.
        /// </summary>
        ReturnCodeGeneric<long> GetRelatedRecorder();
        /// <summary>
        /// IDASourceItemStatic looks items up by this Guid through GetSourceItemByGuid and
        /// GetIDByGuidForHiRec.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Guid> Guid { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> HasAlreadyBeenOnline { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> IpAddress { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> LockUserID { get; }
        /// <summary>
        /// LsmSerialNum is a uint, the same type that many IDASourceItemStatic queries take as
        /// lsmSerialNum.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> LsmSerialNum { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> Num { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> PlayerLiveTrainCamera { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> PlayerLiveTrainLsmSN { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> Port { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> RecorderNum { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> RecorderSerialNum { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> SecPath { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> SourceID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> SourceItemDirectoryID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> SourceItemTargetID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> StreamAvailable { get; }
        /// <summary>
        /// Type, Mode, Online and Role are the enum fields that static queries take as arguments.
        /// GetIdBySourceId, however, takes role and mode as raw bytes.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.SourceItemType, byte> Type { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> UncPassword { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> UncPath { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> UncUser { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<uint> VtrRoutageMachineNum { get; }
        /// <summary>
        /// Warning is the one DataEnum here with short rather than byte as its second type
        /// argument.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataEnum<CIPRemoteConstants.SourceItemWarning, short> Warning { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> XmlConfig { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> StorageID { get; }

        #endregion Public Properties
    }
}
