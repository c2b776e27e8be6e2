using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A transfer target. It is a send-to item and sorts against other targets; it holds format,
    /// XT, Braveren, FCP and export settings.
    /// </summary>
    public interface ICtrlTarget : IComparable<ICtrlTarget>, ICtrlSendTo
    {
        /// <summary>
        /// Type and CtrlType describe the target kind, and WrappingFormat and CtrlFormat describe
        /// its format, each as a constant type and a control-layer enum.
        /// </summary>
        CIPRemoteConstants.XFileBackupType Type { get; set; }	 
        CtrlTargetType CtrlType { get; set; }	        
        CIPRemoteConstants.XFileWrappingFormat WrappingFormat { get; set; }
        CtrlFormatType CtrlFormat { get; set; }
        
        string TMName			{ get; set; }

        // Workspace Name of XT
        string WorkspaceName    { get; set; }

        // DSN for Braveren
        string DSN_DB		    { get; set; }
        /// <summary>
        /// DSN, XT and Braveren credentials are kept in plain string properties.
        /// </summary>
        string DSN_User		    { get; set; }
        string DSN_Pwd		    { get; set; }

        int XMLUnitID           { get; set; }
        int XMLUnitLoResID      { get; set; }
        
        string Directory        { get; set; }

        bool    SendAVMaterial  { get; set; }

        /// <summary>
        /// Specify the type of EDL to export ingest in IPD v3. AVIDd only
        /// </summary>
        CIPRemoteConstants.EdlExportType ExportEdlType { get; set; }

        string LoResPath { get; set; }
        int CdmProfileID { get; set; }

        string XTIPAddress1 { get; set; }
        /// <summary>
        /// XT has two address and port pairs.
        /// </summary>
        int XTPort1 { get; set; }
        string XTIPAddress2 { get; set; }
        int XTPort2 { get; set; }
        string XTLogin { get; set; }
        string XTPassword { get; set; }
        byte XTDestPage { get; set; }
        
        bool XMLMetaData { get; set; }
        string XMLPath { get; set; }

        bool KeepIDs { get; set; }

        CIPRemoteConstants.PlExportType PLExportType { get; set; }

        bool FCPXml { get; set; }
        string QTMovieLocalPath { get; set; }
        /// <summary>
        /// FCP audio and padding options are held as byte codes.
        /// </summary>
        byte FCPPaddOutputToIMX50 { get; set; }
        byte FCPStereoMono { get; set; }
        byte FCPAudioBitsNumber { get; set; }

        string BraverenUser { get; set; }
        string BraverenPassword { get; set; }
        CIPRemoteConstants.BraverenTargetType BraverenType { get; set; }
        string AAFFilePath { get; set; }
    }
}
