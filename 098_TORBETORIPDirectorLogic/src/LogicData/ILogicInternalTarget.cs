/*
 * Describes an export target: its type and wrapping format, database and workspace names, XML,
 * low-resolution and AAF paths, and two address and port pairs with login details, plus
 * format-specific settings. Name is the only settable property; the rest are get-only wrappers.
 * From, To, Clone and a typed Equals handle conversion and comparison.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Target offers through this interface.
    /// </summary>
    internal interface ILogicInternalTarget : ILogicTarget
    {
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// Name is the only member with a setter, so a target can be renamed directly through this
        /// interface.
        /// </summary>
        DataPrimitif<string> Name { get; set; }
        DataEnum<CIPRemoteConstants.XFileBackupType, Byte> Type { get; }
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, Byte> WrappingFormat { get; }
        DataPrimitif<string> TMName { get; }
        DataPrimitif<string> WorkspaceName { get; }
        DataPrimitif<string> DSN_DB { get; }
        DataPrimitif<string> DSN_User { get; }
        DataPrimitif<string> DSN_Pwd { get; }
        DataPrimitif<int> XMLUnitID { get; }
        DataPrimitif<int> XMLUnitLoResID { get; }
        DataPrimitif<string> Directory { get; }
        DataPrimitif<bool> SendAVMaterial { get; }
        DataEnum<CIPRemoteConstants.EdlExportType, Byte> ExportEdlType { get; }
        DataPrimitif<string> LoResPath { get; }
        DataPrimitif<int> CdmProfileID { get; }
        /// <summary>
        /// There are two address and port pairs, each port typed as a plain int.
        /// </summary>
        DataPrimitif<string> XTIPAddress1 { get; }
        DataPrimitif<int> XTPort1 { get; }
        DataPrimitif<string> XTIPAddress2 { get; }
        DataPrimitif<int> XTPort2 { get; }
        DataPrimitif<string> XTLogin { get; }
        DataPrimitif<string> XTPassword { get; }
        DataPrimitif<byte> XTDestPage { get; }
        DataPrimitif<bool> XMLMetaData { get; }
        DataPrimitif<string> XMLPath { get; }
        DataPrimitif<bool> KeepIDs { get; }
        DataEnum<CIPRemoteConstants.PlExportType, Byte> PLExportType { get; }
        DataPrimitif<bool> FCPXml { get; }
        DataPrimitif<string> QTMovieLocalPath { get; }
        /// <summary>
        /// These three FCP options are bytes rather than bools, so each can hold 0 to 255.
        /// </summary>
        DataPrimitif<byte> FCPPaddOutputToIMX50 { get; }
        DataPrimitif<byte> FCPStereoMono { get; }
        DataPrimitif<byte> FCPAudioBitsNumber { get; }
        DataPrimitif<string> BraverenUser { get; }
        DataPrimitif<string> BraverenPassword { get; }
        DataEnum<CIPRemoteConstants.BraverenTargetType, Byte> BraverenType { get; }
        DataPrimitif<string> AAFFilePath { get; }
        void From(IDATarget _daObject);
        IDATarget To();
        object Clone();
        bool Equals(ILogicTarget other);
    }
}
