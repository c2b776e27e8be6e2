/*
 * Declares the contracts for an export target and for the history of its transfer jobs.
 * ILogicTarget extends ILogicSendTo, is cloneable and equatable, and groups its read-only values
 * under comments naming each destination kind (Velocity, Oracle, FTP, XTAccess gateway, XML,
 * Braveren). ILogicTargetHistoryJob records one transfer: source and destination identities,
 * timing, progress, status, error details and the XML exchanged. It is equatable but not
 * cloneable. Neither interface exposes a setter.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_TARGET - 1011
    [LogicDataInfo("G4_LOGIC_TARGET", "V1.0.0.7", 1011)]
    internal interface ILogicTarget : System.ICloneable, System.IEquatable<ILogicTarget>,ILogicSendTo
    {
        #region Member
        /// <summary>
        /// Type uses XFileBackupType, the same enum as ILogicTargetHistoryJob.TargetType, so a
        /// job's target kind can be compared directly with a target's.
        /// </summary>
        DataEnum<CIPRemoteConstants.XFileBackupType, byte> Type {get;}
        DataEnum<CIPRemoteConstants.XFileWrappingFormat, byte> WrappingFormat { get; }

        // Velocity Target
        DataPrimitif<string> TMName { get; }
        DataPrimitif<string> WorkspaceName { get; }

        // Oracle Target
        DataPrimitif<string> DSN_DB { get; }
        /// <summary>
        /// DSN_User and DSN_Pwd go with DSN_DB as one connection triple.
        /// </summary>
        DataPrimitif<string> DSN_User { get; }
        DataPrimitif<string> DSN_Pwd { get; }

        DataPrimitif<int> XMLUnitID { get; }
        /// <summary>
        /// XMLUnitLoResID is a second unit id alongside XMLUnitID.
        /// </summary>
        DataPrimitif<int> XMLUnitLoResID { get; }

        // FTP Target
        DataPrimitif<string> Directory { get; }
        DataPrimitif<bool> SendAVMaterial { get; }

        DataEnum<CIPRemoteConstants.EdlExportType, byte> ExportEdlType { get; }
        DataPrimitif<string> LoResPath { get; }  // path SAN 1  for now 
        /// <summary>
        /// CdmProfileID also appears on ILogicStorage with the same int type.
        /// </summary>
        DataPrimitif<int> CdmProfileID { get; }

        // XTAccess Gateway Config
        DataPrimitif<string> XTIPAddress1 { get; }
        DataPrimitif<int> XTPort1 { get; }
        /// <summary>
        /// Second gateway address, used with XTPort2 just as XTIPAddress1 pairs with XTPort1.
        /// </summary>
        DataPrimitif<string> XTIPAddress2 { get; }
        DataPrimitif<int> XTPort2 { get; }
        DataPrimitif<string> XTLogin { get; }
        DataPrimitif<string> XTPassword { get; }
        //XBUG#3892
        DataPrimitif<byte> XTDestPage { get; }
       
        //G_4 Edl / XML Version 
        DataPrimitif<bool> XMLMetaData { get; }
        DataPrimitif<string> XMLPath { get; }
        DataPrimitif<bool> KeepIDs { get; }

        //G_6 EXPORT PL
        DataEnum<CIPRemoteConstants.PlExportType, byte> PLExportType { get; }

        //G_8 Target XML
        DataPrimitif<bool> FCPXml { get; }
        DataPrimitif<string> QTMovieLocalPath { get; }        
        /// <summary>
        /// These three FCP options are bytes rather than bools, so each can hold more than two
        /// values.
        /// </summary>
        DataPrimitif<byte> FCPPaddOutputToIMX50 { get; }
        DataPrimitif<byte> FCPStereoMono { get; }
        DataPrimitif<byte> FCPAudioBitsNumber { get; }

        //G_9 Braveren Target
        DataPrimitif<string> BraverenUser { get; }
        DataPrimitif<string> BraverenPassword { get; }
        DataEnum<CIPRemoteConstants.BraverenTargetType, byte> BraverenType { get; }
        /// <summary>
        /// AAFFilePath ends the Braveren group.
        /// </summary>
        DataPrimitif<string> AAFFilePath { get; }

        #endregion


    }

    #region TargetHistoryJob

    //G4_LOGIC_TARGET_HISTORY_JOB - 1012
    [LogicDataInfo("G4_LOGIC_TARGET_HISTORY_JOB", "V1.0.0.7", 1012)]
    internal interface ILogicTargetHistoryJob : System.IEquatable<ILogicTargetHistoryJob>
    {
        #region Member
        /// <summary>
        /// History entries carry CreationDate, StartTime, EndTime and LastUpdate as separate
        /// timestamps.
        /// </summary>
        DataPrimitif<System.DateTime> CreationDate { get; }
        DataPrimitif<bool> Deleted { get; }
        DataPrimitif<string> Destination { get; }
        /// <summary>
        /// Cameras are single chars here, matching SourceCamera below.
        /// </summary>
        DataPrimitif<char> DestinationCamera { get; }
        DataPrimitif<short> DestinationLsmID { get; }
        DataPrimitif<byte> DestinationNumUser { get; }
        DataPrimitif<uint> DestinationSerialNum { get; }
        /// <summary>
        /// The int type matches ILogicStorage.ID, so a destination storage can be looked up by it.
        /// </summary>
        DataPrimitif<int> DestinationStorageID { get; }
        DataPrimitif<int> Duration { get; }
        DataPrimitif<int> ElementID { get; }
        DataPrimitif<System.String> ElementName { get; }
        DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get; }
        DataPrimitif<System.DateTime> EndTime { get; }
        DataPrimitif<int> ErrorCode { get; }
        DataPrimitif<string> ErrorCodeArg { get; }
        /// <summary>
        /// Both ErrorCode and ErrorCodeDesc are ints, each with its own string argument, while
        /// ErrorMsg carries free text.
        /// </summary>
        DataPrimitif<int> ErrorCodeDesc { get; }
        DataPrimitif<string> ErrorCodeDescArg { get; }
        DataPrimitif<string> ErrorMsg { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<System.DateTime> LastUpdate { get; }
        DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport { get; }
        DataPrimitif<int> NewElemID { get; }
        DataPrimitif<string> OperationID { get; }
        DataPrimitif<string> ProcessingDevice { get; }
        /// <summary>
        /// ProgressDTC is the only DataObject member, wrapping a TimeCode instead of a primitive.
        /// </summary>
        DataObject<TimeCode> ProgressDTC { get; }
        /// <summary>
        /// Progress appears in three forms: a percentage, a raw timecode int, and the format byte
        /// that goes with that timecode.
        /// </summary>
        DataPrimitif<int> ProgressPCT { get; }
        DataPrimitif<int> ProgressTC { get; }
        DataPrimitif<byte> ProgressTCFormat { get; }
        DataPrimitif<char> SourceCamera { get; }
        DataPrimitif<string> SourceDescription { get; }
        DataPrimitif<string> SourceLouthID { get; }
        DataPrimitif<short> SourceLsmID { get; }
        DataPrimitif<string> SourceMaterialID { get; }
        DataPrimitif<byte> SourceNumUser { get; }
        DataPrimitif<uint> SourceSerialNum { get; }
        DataPrimitif<int> SourceStorageID { get; }
        DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType { get; }
        DataPrimitif<System.DateTime> StartTime { get; }//sql
        DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status { get; }
        /// <summary>
        /// TargetID ties the job back to a target record, and TargetName and TargetType repeat that
        /// target's values.
        /// </summary>
        DataPrimitif<int> TargetID { get; }
        DataPrimitif<string> TargetName { get; }
        DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType { get; }
        /// <summary>
        /// TransfertType, XFileJobType and Status are separate enums, each stored as a byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType { get; }
        DataPrimitif<int> UserID { get; }
        DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType { get; }
        DataPrimitif<string> XMLFileReceived { get; }
        DataPrimitif<string> XMLFileSent { get; }
        DataPrimitif<int> XMLUnitID { get; }
        DataPrimitif<int> AssetID { get; }
        DataPrimitif<int> BinID { get; }
        #endregion
    }

    #endregion
}
