/*
 * Declares the contracts for cuts, takes, productions, gateways and settings. ILogicDCProduction
 * and ILogicDCTake are equatable, and the gateway, gateway input and production contracts are
 * cloneable. Most records link to each other by int IDs such as SourceByTakeID, TakeID, GatewayID,
 * ProductionID and DCSettingsID rather than by references. The exceptions are ILogicDCSettings,
 * ILogicDCTarget and ILogicDCVideoAssigment, which hold settable gateway, directory, target or
 * source objects. Interfaces declared without a modifier are still internal, since that is the C#
 * default for namespace-level types.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicDCCut
    {
        DataPrimitif<int> ID { get; set; }
        DataObject<TimeCode> TCIn { get; set; }
        DataObject<TimeCode> TCOut { get; set; }
        DataPrimitif<int> SourceByTakeID { get; set; }
    }

    interface ILogicDCSourceByTake
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<int> TakeID { get; set; }
        DataPrimitif<int> AssetID { get; set; }
        DataPrimitif<int> SourceLouthID { get; set; }
    }

    interface ILogicDCAudioAssigment
    {
        DataPrimitif<int> SourceID { get; set; }
        DataPrimitif<int> DCSettingsID { get; set; }
        DataPrimitif<byte> Index { get; set; }
        DataPrimitif<string> Name { get; set; }
    }

    interface ILogicDCGateway : ICloneable
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> IPAddress { get; }
        DataPrimitif<int> Port { get; }
        DataObject<TimeCode> LastCut { get; }
        /// <summary>
        /// Status and Inputs are the only settable members; identity, address, port and LastCut are
        /// get-only.
        /// </summary>
        DataEnum<LogicDCGatewayStatus, byte> Status { get; set; }

        /// <summary>
        /// Each input also carries a GatewayID of its own.
        /// </summary>
        List<ILogicDCGatewayInput> Inputs { get; set; }
    }

    interface ILogicDCGatewayInput : ICloneable
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<int> GatewayID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<byte> Index { get; set; }
    }

    internal interface ILogicDCProduction : ICloneable, IEquatable<ILogicDCProduction>
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<DateTime> CreationDate { get; set; }
        DataPrimitif<ushort> CurrentScene { get; set; }
        DataPrimitif<int> BinID { get; set; }
        DataEnum<LogicDCProductionType, byte> Type { get; set; }
        /// <summary>
        /// Left, Right and Level are plain int and byte values, and nothing in the contract relates
        /// them to each other or to ParentID.
        /// </summary>
        DataPrimitif<int> Left { get; set; }
        DataPrimitif<int> Right { get; set; }
        DataPrimitif<byte> Level { get; set; }
        DataObject<TimeCode> TCTrack { get; set; }
        DataPrimitif<int> DCSettingsID { get; set; }
        ILogicMetaDataProfile Profile { get; set; }
        DataPrimitif<int> ParentID { get; set; }
        DataPrimitif<Guid> Guid { get; set; }
        DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// InBin and EDLStatus are unwrapped, unlike every other production member.
        /// </summary>
        string InBin { get; set; }
        LogicDCEDLStatusType EDLStatus { get; set; }
    }

    interface ILogicDCTake : IEquatable<ILogicDCTake>
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<ushort> Index { get; set; }
        DataPrimitif<int> ProductionID { get; set; }
        DataPrimitif<ushort> SceneNumber { get; set; }
        DataObject<TimeCode> TCIn { get; set; }
        DataObject<TimeCode> TCOut { get; set; }
        DataPrimitif<bool> IsBad { get; set; }
        DataPrimitif<string> Name { get; set; }
        /// <summary>
        /// XT and stream each have their own running count and status enum, and each status is held
        /// with byte as its second type argument.
        /// </summary>
        DataPrimitif<int> NbRunningStream { get; set; }
        DataPrimitif<int> NbRunningXT { get; set; }
        DataEnum<LogicDCTakeStatus, byte> XTStatus { get; set; }
        DataEnum<LogicDCTakeStatus, byte> StreamStatus { get; set; }
        DataEnum<LogicDCTakeLogicStatus, byte> LogicStatus { get; set; }
        DataEnum<LogicDCCutAssociationStatus, byte> CutAssociationStatus { get; set; }
        DataEnum<LogicDCSourceByTakeCreationStatus, byte> SourceByTakeCreationStatus { get; set; }
        DataEnum<LogicDCTakeVisualStatus, byte> VisualStatus { get; set; }
    }

    internal interface ILogicDCSettings
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<String> Name { get; }
        /// <summary>
        /// Gateway, Directory and Target are settable references, while the Int32, String and
        /// Boolean settings are get-only wrappers.
        /// </summary>
        TORBETOR.IPDirector.Logic.LogicData.ILogicDCGateway Gateway { get; set; }
        DataPrimitif<Boolean> DoExportBadTakes { get; }
        DataPrimitif<Boolean> DoCreateAnEdit { get; }
        DataPrimitif<String> FileFormat { get; }
        ILogicDirectory Directory { get; set; }
        ILogicTarget Target { get; set; }
    }

    internal interface ILogicDCTarget
    {
        DataPrimitif<int> DCSettingsID { get; }
        /// <summary>
        /// Index is a byte here but a ushort in ILogicDCVideoAssigment.
        /// </summary>
        DataPrimitif<byte> Index { get; }
        ILogicTarget Target { get; set; }
        ILogicDirectory Directory { get; set; }
    }

    internal interface ILogicDCVideoAssigment
    {
        DataPrimitif<int> DCSettingsID { get; }
        DataPrimitif<ushort> Index { get; }
        /// <summary>
        /// Source is the only settable member; the rest, including DCSettingsID and Index, are
        /// get-only.
        /// </summary>
        ILogicDataSource Source { get; set; }
        DataPrimitif<byte> InputType { get; }
        DataPrimitif<bool> DoExportAudio { get; }
    }
}
