/*
 * Describes a read-only target record made of DataPrimitif and DataEnum fields for paths, logins,
 * passwords, export options, IP addresses and ports, plus two list queries. It extends IDASendTo
 * along with the usual data object, cloning, equality and comparison interfaces. Each DataEnum
 * field stores its enum as a byte.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDATarget : IDADataObjectBase<IDATarget>, ICloneable, IComparable, IEquatable<IDATarget>, IComparable<IDATarget>, IDASendTo
    {
        DataPrimitif<string> AAFFilePath { get; }
        /// <summary>
        /// Credentials for Braveren, DSN and XT access are stored here as plain string fields.
        /// </summary>
        DataPrimitif<string> BraverenPassword { get; }
        DataEnum<CIPRemoteConstants.BraverenTargetType, byte> BraverenType { get; }
        DataPrimitif<string> BraverenUser { get; }
        DataPrimitif<int> CdmProfileID { get; }
        DataPrimitif<string> Directory { get; }
        DataPrimitif<string> DSN_DB { get; }
        DataPrimitif<string> DSN_Pwd { get; }
        DataPrimitif<string> DSN_User { get; }
        DataEnum<CIPRemoteConstants.EdlExportType, byte> ExportEdlType { get; }
        DataPrimitif<byte> FCPAudioBitsNumber { get; }
        DataPrimitif<byte> FCPPaddOutputToIMX50 { get; }
        DataPrimitif<byte> FCPStereoMono { get; }
        DataPrimitif<bool> FCPXml { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<bool> KeepIDs { get; }
        DataPrimitif<string> LoResPath { get; }
        DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType { get; }
        DataPrimitif<string> QTMovieLocalPath { get; }
        DataPrimitif<bool> SendAVMaterial { get; }
        DataPrimitif<string> TMName { get; }
        DataEnum<CIPRemoteConstants.XFileBackupType, byte> Type { get; }
        DataPrimitif<string> WorkspaceName { get; }
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat { get; }
        DataPrimitif<bool> XMLMetaData { get; }
        DataPrimitif<string> XMLPath { get; }
        DataPrimitif<int> XMLUnitID { get; }
        DataPrimitif<int> XMLUnitLoResID { get; }
        /// <summary>
        /// The XT fields come in two sets, XT_IPAddress1 with XT_Port1 and XT_IPAddress2 with
        /// XT_Port2, alongside one login, one password and one byte page.
        /// </summary>
        DataPrimitif<byte> XT_Dest_Page { get; }
        DataPrimitif<string> XT_IPAddress1 { get; }
        DataPrimitif<string> XT_IPAddress2 { get; }
        DataPrimitif<string> XT_Login { get; }
        DataPrimitif<string> XT_Password { get; }
        DataPrimitif<int> XT_Port1 { get; }
        DataPrimitif<int> XT_Port2 { get; }
        /// <summary>
        /// The property has the same name as its type, System.Guid, which C# allows. In
        /// implementing code a bare Guid resolves to either the property or the type, depending on
        /// context.
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// Both queries take the same string clause and return a list of IDATarget, so their
        /// signatures do not tell them apart. Being instance members, they need an IDATarget
        /// instance to be called.
        /// </summary>
        ReturnCodeGeneric<List<IDATarget>> GetTargets(string _allTypeTargetClause);
        ReturnCodeGeneric<List<IDATarget>> GetAllTargets(string _allTypeTargetClause);
    }
}
