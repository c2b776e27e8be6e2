/*
 * Editable control-side copy of an export or backup target. Each property raises a change
 * notification only when its value actually changes. From clones an ILogicTarget and reads its
 * wrapped values. It derives CtrlType and CtrlFormat from the backup type, the Braveren sub-type
 * and the wrapping format. To writes the values back into that same clone, or into a new
 * factory-made object, and maps CtrlType back to a backup type. The CtrlType setter rewrites
 * CtrlFormat whenever the type changes, so the order in which the two are assigned decides the
 * final format. Equality is by ID for targets with a positive ID and by full logic-object
 * comparison otherwise; ordering is by Name. Every conversion and comparison logs exceptions
 * instead of throwing them.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// SetInternal, From and To override the base class's members for copying from a control
    /// object, reading from a logic object and writing to a logic object.
    /// </summary>
    class Target : DataBase<ICtrlTargetInternal, ILogicTarget>, ICtrlTargetInternal
    {
        #region members
        /// <summary>
        /// Each field backs the property of the same name and is only assigned inside that
        /// property's setter, so every change goes through the change notification.
        /// </summary>
        int m_ID;
        string m_Name;
        CtrlTargetType m_CtrlType;
        /// <summary>
        /// Raw logic backup type, kept apart from m_CtrlType. From fills both, but To only writes
        /// this value back when CtrlType is SPECIAL.
        /// </summary>
        CIPRemoteConstants.XFileBackupType m_Type;
        CtrlFormatType m_CtrlFormat;
        CIPRemoteConstants.XFileWrappingFormat m_WrappingFormat;
        string m_TMName;
        string m_WorkspaceName;
        string m_DSN_DB;
        string m_DSN_User;
        string m_DSN_Pwd;
        int m_XMLUnitID;
        int m_XMLUnitLoResID;
        string m_Directory;
        bool m_SendAVMaterial;
        CIPRemoteConstants.EdlExportType m_ExportEdlType;
        string m_LoResPath;
        int m_CdmProfileID;
        string m_XTIPAddress1;
        int m_XTPort1;
        string m_XTIPAddress2;
        int m_XTPort2;
        string m_XTLogin;
        string m_XTPassword;
        byte m_XTDestPage;
        bool m_XMLMetaData;
        string m_XMLPath;
        bool m_KeepIDs;
        CIPRemoteConstants.PlExportType m_PLExportType;
        bool m_FCPXml;
        string m_QTMovieLocalPath;
        byte m_FCPPaddOutputToIMX50;
        byte m_FCPStereoMono;
        byte m_FCPAudioBitsNumber;
        string m_BraverenUser;
        string m_BraverenPassword;
        /// <summary>
        /// Like m_Type, this reaches the logic object in To only for CtrlType SPECIAL. Otherwise To
        /// picks the sub-type from CtrlType.
        /// </summary>
        CIPRemoteConstants.BraverenTargetType m_BraverenType;
        string m_AAFFilePath;
        #endregion
        #region properties
        public int ID
        {
            get { return m_ID; }
            set
            {
                // Setter pattern used by every property below: assign and notify only on a real
                // change, so repeated assignment of the same value raises nothing.
                if ( m_ID != value )
                {
                    m_ID = value;
                    OnPropertyChanged( "ID" );
                }
            }
        }
        public string Name
        {
            get { return m_Name; }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // raises no notification.
                if ( m_Name != value )
                {
                    m_Name = value;
                    OnPropertyChanged( "Name" );
                }
            }
        }
        public CtrlTargetType CtrlType
        {
            get { return m_CtrlType; }
            set
            {
                // The format adjustment runs only on an actual change. Assigning the type a target
                // already has leaves CtrlFormat untouched, even if it does not match what the
                // switch would pick.
                if ( m_CtrlType != value )
                {
                    m_CtrlType = value;
                    OnPropertyChanged( "CtrlType" );
                    // The empty catch swallows any exception from the adjustment or the
                    // notifications without logging it. m_CtrlType keeps the new value either way.
                    try
                    {
                        switch ( m_CtrlType )
                        {
                            // Each editor type forces OP1a, whatever format was set before.
                            case CtrlTargetType.EDITOR_AVIDMEDIADB:
                            case CtrlTargetType.EDITOR_AVIDTHIRDPARTY:
                            case CtrlTargetType.EDITOR_AVIDNATIVE:
                            case CtrlTargetType.EDITOR_SONY:
                            case CtrlTargetType.EDITOR_FCP:
                                this.CtrlFormat = CtrlFormatType.OP1a;
                                break;
                            // Only OP1a is replaced, by OPAtom. Any other format is kept, e.g. an
                            // XFILE target already on XDCAMProxy stays on XDCAMProxy.
                            case CtrlTargetType.SERVER_TAPE:
                            case CtrlTargetType.XFILE:
                                if ( this.CtrlFormat == CtrlFormatType.OP1a )
                                {
                                    this.CtrlFormat = CtrlFormatType.OPAtom;
                                }
                                break;
                            // XML targets always end on XDCAMProxy. The check only skips an
                            // assignment the CtrlFormat setter would ignore anyway.
                            case CtrlTargetType.XFILE_XML:
                                if ( this.CtrlFormat != CtrlFormatType.XDCAMProxy )
                                {
                                    this.CtrlFormat = CtrlFormatType.XDCAMProxy;
                                }
                                break;
                            // Types without a case, such as JOURNALISM or SPECIAL, leave
                            // CtrlFormat as it is.
                            default:
                                break;
                        }
                        // Raised on every CtrlType change, even when the format was not touched.
                        // When the format did change, its own setter has already raised this name,
                        // so listeners can receive it twice.
                        OnPropertyChanged( "CtrlFormat" );
                    }
                    catch { }
                }
            }
        }
        public CIPRemoteConstants.XFileBackupType Type
        {
            get { return m_Type; }
            set
            {
                if ( m_Type != value )
                {
                    m_Type = value;
                    OnPropertyChanged( "Type" );
                }
            }
        }

        public CIPRemoteConstants.XFileWrappingFormat WrappingFormat
        {
            get { return m_WrappingFormat; }
            set
            {
                if ( m_WrappingFormat != value )
                {
                    m_WrappingFormat = value;
                    OnPropertyChanged( "WrappingFormat" );
                }
            }
        }
        /// <summary>
        /// Unlike CtrlType, this setter does not touch the other property, so a format assigned
        /// after the type stands even where the type setter would have chosen another.
        /// </summary>
        public CtrlFormatType CtrlFormat
        {
            get { return m_CtrlFormat; }
            set
            {
                if ( m_CtrlFormat != value )
                {
                    m_CtrlFormat = value;
                    OnPropertyChanged( "CtrlFormat" );
                }
            }
        }
        public string TMName
        {
            get { return m_TMName; }
            set
            {
                if ( m_TMName != value )
                {
                    m_TMName = value;
                    OnPropertyChanged( "TMName" );
                }
            }
        }
        public string WorkspaceName
        {
            get { return m_WorkspaceName; }
            set
            {
                if ( m_WorkspaceName != value )
                {
                    m_WorkspaceName = value;
                    OnPropertyChanged( "WorkspaceName" );
                }
            }
        }
        public string DSN_DB
        {
            get { return m_DSN_DB; }
            set
            {
                if ( m_DSN_DB != value )
                {
                    m_DSN_DB = value;
                    OnPropertyChanged( "DSN_DB" );
                }
            }
        }
        public string DSN_User
        {
            get { return m_DSN_User; }
            set
            {
                if ( m_DSN_User != value )
                {
                    m_DSN_User = value;
                    OnPropertyChanged( "DSN_User" );
                }
            }
        }
        public string DSN_Pwd
        {
            get { return m_DSN_Pwd; }
            set
            {
                if ( m_DSN_Pwd != value )
                {
                    m_DSN_Pwd = value;
                    OnPropertyChanged( "DSN_Pwd" );
                }
            }
        }
        public int XMLUnitID
        {
            get { return m_XMLUnitID; }
            set
            {
                if ( m_XMLUnitID != value )
                {
                    m_XMLUnitID = value;
                    OnPropertyChanged( "XMLUnitID" );
                }
            }
        }
        public int XMLUnitLoResID
        {
            get { return m_XMLUnitLoResID; }
            set
            {
                if ( m_XMLUnitLoResID != value )
                {
                    m_XMLUnitLoResID = value;
                    OnPropertyChanged( "XMLUnitLoResID" );
                }
            }
        }
        public string Directory
        {
            get { return m_Directory; }
            set
            {
                if ( m_Directory != value )
                {
                    m_Directory = value;
                    OnPropertyChanged( "Directory" );
                }
            }
        }
        public bool SendAVMaterial
        {
            get { return m_SendAVMaterial; }
            set
            {
                if ( m_SendAVMaterial != value )
                {
                    m_SendAVMaterial = value;
                    OnPropertyChanged( "SendAVMaterial" );
                }
            }
        }
        public CIPRemoteConstants.EdlExportType ExportEdlType
        {
            get { return m_ExportEdlType; }
            set
            {
                if ( m_ExportEdlType != value )
                {
                    m_ExportEdlType = value;
                    OnPropertyChanged( "ExportEdlType" );
                }
            }
        }
        public string LoResPath
        {
            get { return m_LoResPath; }
            set
            {
                if ( m_LoResPath != value )
                {
                    m_LoResPath = value;
                    OnPropertyChanged( "LoResPath" );
                }
            }
        }
        public int CdmProfileID
        {
            get { return m_CdmProfileID; }
            set
            {
                if ( m_CdmProfileID != value )
                {
                    m_CdmProfileID = value;
                    OnPropertyChanged( "CdmProfileID" );
                }
            }
        }
        public string XTIPAddress1
        {
            get { return m_XTIPAddress1; }
            set
            {
                if ( m_XTIPAddress1 != value )
                {
                    m_XTIPAddress1 = value;
                    OnPropertyChanged( "XTIPAddress1" );
                }
            }
        }
        public int XTPort1
        {
            get { return m_XTPort1; }
            set
            {
                if ( m_XTPort1 != value )
                {
                    m_XTPort1 = value;
                    OnPropertyChanged( "XTPort1" );
                }
            }
        }
        public string XTIPAddress2
        {
            get { return m_XTIPAddress2; }
            set
            {
                if ( m_XTIPAddress2 != value )
                {
                    m_XTIPAddress2 = value;
                    OnPropertyChanged( "XTIPAddress2" );
                }
            }
        }
        public int XTPort2
        {
            get { return m_XTPort2; }
            set
            {
                if ( m_XTPort2 != value )
                {
                    m_XTPort2 = value;
                    OnPropertyChanged( "XTPort2" );
                }
            }
        }
        public string XTLogin
        {
            get { return m_XTLogin; }
            set
            {
                if ( m_XTLogin != value )
                {
                    m_XTLogin = value;
                    OnPropertyChanged( "XTLogin" );
                }
            }
        }
        public string XTPassword
        {
            get { return m_XTPassword; }
            set
            {
                if ( m_XTPassword != value )
                {
                    m_XTPassword = value;
                    OnPropertyChanged( "XTPassword" );
                }
            }
        }
        /// <summary>
        /// Byte-typed, so it holds 0 to 255.
        /// </summary>
        public byte XTDestPage
        {
            get { return m_XTDestPage; }
            set
            {
                if ( m_XTDestPage != value )
                {
                    m_XTDestPage = value;
                    OnPropertyChanged( "XTDestPage" );
                }
            }
        }
        public bool XMLMetaData
        {
            get { return m_XMLMetaData; }
            set
            {
                if ( m_XMLMetaData != value )
                {
                    m_XMLMetaData = value;
                    OnPropertyChanged( "XMLMetaData" );
                }
            }
        }
        public string XMLPath
        {
            get { return m_XMLPath; }
            set
            {
                if ( m_XMLPath != value )
                {
                    m_XMLPath = value;
                    OnPropertyChanged( "XMLPath" );
                }
            }
        }
        public bool KeepIDs
        {
            get { return m_KeepIDs; }
            set
            {
                if ( m_KeepIDs != value )
                {
                    m_KeepIDs = value;
                    OnPropertyChanged( "KeepIDs" );
                }
            }
        }
        public CIPRemoteConstants.PlExportType PLExportType
        {
            get { return m_PLExportType; }
            set
            {
                if ( m_PLExportType != value )
                {
                    m_PLExportType = value;
                    OnPropertyChanged( "PLExportType" );
                }
            }
        }

        public bool FCPXml
        {
            get { return m_FCPXml; }
            set
            {
                if ( m_FCPXml != value )
                {
                    m_FCPXml = value;
                    OnPropertyChanged( "FCPXml" );
                }
            }
        }
        public string QTMovieLocalPath
        {
            get { return m_QTMovieLocalPath; }
            set
            {
                if ( m_QTMovieLocalPath != value )
                {
                    m_QTMovieLocalPath = value;
                    OnPropertyChanged( "QTMovieLocalPath" );
                }
            }
        }
        public byte FCPPaddOutputToIMX50
        {
            get { return m_FCPPaddOutputToIMX50; }
            set
            {
                if ( m_FCPPaddOutputToIMX50 != value )
                {
                    m_FCPPaddOutputToIMX50 = value;
                    OnPropertyChanged( "FCPPaddOutputToIMX50" );
                }
            }
        }
        public byte FCPStereoMono
        {
            get { return m_FCPStereoMono; }
            set
            {
                if ( m_FCPStereoMono != value )
                {
                    m_FCPStereoMono = value;
                    OnPropertyChanged( "FCPStereoMono" );
                }
            }
        }
        public byte FCPAudioBitsNumber
        {
            get { return m_FCPAudioBitsNumber; }
            set
            {
                if ( m_FCPAudioBitsNumber != value )
                {
                    m_FCPAudioBitsNumber = value;
                    OnPropertyChanged( "FCPAudioBitsNumber" );
                }
            }
        }
        public string BraverenUser
        {
            get { return m_BraverenUser; }
            set
            {
                if ( m_BraverenUser != value )
                {
                    m_BraverenUser = value;
                    OnPropertyChanged( "BraverenUser" );
                }
            }
        }
        public string BraverenPassword
        {
            get { return m_BraverenPassword; }
            set
            {
                if ( m_BraverenPassword != value )
                {
                    m_BraverenPassword = value;
                    OnPropertyChanged( "BraverenPassword" );
                }
            }
        }
        public CIPRemoteConstants.BraverenTargetType BraverenType
        {
            get { return m_BraverenType; }
            set
            {
                if ( m_BraverenType != value )
                {
                    m_BraverenType = value;
                    OnPropertyChanged( "BraverenType" );
                }
            }
        }
        public string AAFFilePath
        {
            get { return m_AAFFilePath; }
            set
            {
                if ( m_AAFFilePath != value )
                {
                    m_AAFFilePath = value;
                    OnPropertyChanged( "AAFFilePath" );
                }
            }
        }
        /// <summary>
        /// Assigned only by From, with a clone, and by To, with a new factory object when none
        /// exists yet. To fills and returns this instance.
        /// </summary>
        public ILogicTarget SourceTarget
		{
			get;
			private set;
		}
        #endregion
        //--------------------------------------------------------------------------
        #region constructors
        public Target()
            : base()
        {
        }
        #endregion
		//----------------------------------------------------------------------
		#region overrides
		public override void SetInternal( ICtrlTargetInternal _obj )
		{
			// Copies another control object property by property through the setters, so each
			// differing value raises its notification. SourceTarget is not copied. A null argument
			// throws on the first read, which is logged, and nothing is copied.
			try
			{
				ID = _obj.ID;
				Name = _obj.Name;
				CtrlType = _obj.CtrlType;
				Type = _obj.Type;
				CtrlFormat = _obj.CtrlFormat;
				WrappingFormat = _obj.WrappingFormat;
				TMName = _obj.TMName;
				WorkspaceName = _obj.WorkspaceName;
				DSN_DB = _obj.DSN_DB;
				DSN_User = _obj.DSN_User;
				DSN_Pwd = _obj.DSN_Pwd;
				XMLUnitID = _obj.XMLUnitID;
				XMLUnitLoResID = _obj.XMLUnitLoResID;
				Directory = _obj.Directory;
				SendAVMaterial = _obj.SendAVMaterial;
				ExportEdlType = _obj.ExportEdlType;
				LoResPath = _obj.LoResPath;
				CdmProfileID = _obj.CdmProfileID;
				XTIPAddress1 = _obj.XTIPAddress1;
				XTPort1 = _obj.XTPort1;
				XTIPAddress2 = _obj.XTIPAddress2;
				XTPort2 = _obj.XTPort2;
				XTLogin = _obj.XTLogin;
				XTPassword = _obj.XTPassword;
				XTDestPage = _obj.XTDestPage;
				XMLMetaData = _obj.XMLMetaData;
				XMLPath = _obj.XMLPath;
				KeepIDs = _obj.KeepIDs;
				PLExportType = _obj.PLExportType;
				FCPXml = _obj.FCPXml;
				QTMovieLocalPath = _obj.QTMovieLocalPath;
				FCPPaddOutputToIMX50 = _obj.FCPPaddOutputToIMX50;
				FCPStereoMono = _obj.FCPStereoMono;
				FCPAudioBitsNumber = _obj.FCPAudioBitsNumber;
				BraverenUser = _obj.BraverenUser;
				BraverenPassword = _obj.BraverenPassword;
				BraverenType = _obj.BraverenType;
				AAFFilePath = _obj.AAFFilePath;
			}
			catch ( Exception exc )
			{
				// A failure partway through leaves the properties before the failing one already
				// copied.
				InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
			}
		}

		//---------------------------------------------------------------------------
		public override void From( ILogicTarget _obj )
		{
			try
			{
				// To writes into this clone, so the object passed in is not altered by later To()
				// calls.
				SourceTarget = (ILogicTarget)_obj.Clone();
				// Every logic field is read through its Value, so a null wrapper on any field
				// throws and stops the copy at that point.
				ID = SourceTarget.ID.Value;
				Name = SourceTarget.Name.Value;
				// no Type from FileWrappingFormat
				CtrlFormat = CtrlStaticInternal.Instance.FileWrappingFormatConversionInternalStatic.ConvertFormatType( (CIPRemoteConstants.XFileWrappingFormat)_obj.WrappingFormat );
				// Maps the logic backup type, plus the Braveren sub-type for BRAVEREN, onto a single
				// CtrlType. This is the reverse of the switch in To(). An Braveren sub-type not listed
				// leaves CtrlType unchanged. A backup type not listed also leaves CtrlType
				// unchanged.
				switch ( SourceTarget.Type.Value )
				{
					// CtrlFormat already holds the format converted from the wrapping format here,
					// so any CtrlType change below runs the setter's adjustment on that converted
					// value.
					case CIPRemoteConstants.XFileBackupType.BRAVEREN: // 2
						switch ( SourceTarget.BraverenType.Value )
						{
							case CIPRemoteConstants.BraverenTargetType.FILES: // 3
								CtrlType = CtrlTargetType.EDITOR_AVIDNATIVE;
								// The explicit OP1a is needed because the CtrlType setter adjusts
								// only on a change. If CtrlType already was EDITOR_AVIDNATIVE, the
								// converted format would otherwise stay.
								CtrlFormat = CtrlFormatType.OP1a;
								break;
							case CIPRemoteConstants.BraverenTargetType.MEDIADATABASE: // 1
								CtrlType = CtrlTargetType.EDITOR_AVIDMEDIADB;
								CtrlFormat = CtrlFormatType.OP1a;
								break;
							case CIPRemoteConstants.BraverenTargetType.THIRDPARTYDATABASE: // 2
								CtrlType = CtrlTargetType.EDITOR_AVIDTHIRDPARTY;
								CtrlFormat = CtrlFormatType.OP1a;
								break;
						}
						break;
					case CIPRemoteConstants.XFileBackupType.XFILE: //1
						// No explicit format here. If CtrlType changes to XFILE and the converted
						// format is OP1a, the setter makes it OPAtom. If CtrlType already was
						// XFILE, OP1a stays.
						CtrlType = CtrlTargetType.XFILE;
						break;
					case CIPRemoteConstants.XFileBackupType.XML: //3
						// The setter forces XDCAMProxy only when CtrlType actually changes. An
						// unchanged XFILE_XML type keeps the converted format.
						CtrlType = CtrlTargetType.XFILE_XML;
						break;
					case CIPRemoteConstants.XFileBackupType.JOURNALISM: //6
						// JOURNALISM falls into the setter's default case, so the converted format
						// is kept.
						CtrlType = CtrlTargetType.JOURNALISM;
						break;
					case CIPRemoteConstants.XFileBackupType.CDM: //0
						// SERVER_TAPE gets the same OP1a-to-OPAtom rule as XFILE, again only when
						// the type changes.
						CtrlType = CtrlTargetType.SERVER_TAPE;
						break;
					case CIPRemoteConstants.XFileBackupType.FCP: //5
						CtrlType = CtrlTargetType.EDITOR_FCP;
						CtrlFormat = CtrlFormatType.OP1a;
						break;
					case CIPRemoteConstants.XFileBackupType.SONY: //4
						CtrlType = CtrlTargetType.EDITOR_SONY;
						CtrlFormat = CtrlFormatType.OP1a;
						break;
				}
				// Type is copied raw after the switch, so the logic value is kept even when no
				// case matched. To can then send it back unchanged for SPECIAL targets.
				Type = SourceTarget.Type.Value;
				WrappingFormat = SourceTarget.WrappingFormat.Value;
				TMName = SourceTarget.TMName.Value;
				WorkspaceName = SourceTarget.WorkspaceName.Value;
				DSN_DB = SourceTarget.DSN_DB.Value;
				DSN_User = SourceTarget.DSN_User.Value;
				DSN_Pwd = SourceTarget.DSN_Pwd.Value;
				XMLUnitID = SourceTarget.XMLUnitID.Value;
				XMLUnitLoResID = SourceTarget.XMLUnitLoResID.Value;
				Directory = SourceTarget.Directory.Value;
				SendAVMaterial = SourceTarget.SendAVMaterial.Value;
				ExportEdlType = SourceTarget.ExportEdlType.Value;
				LoResPath = SourceTarget.LoResPath.Value;
				CdmProfileID = SourceTarget.CdmProfileID.Value;
				XTIPAddress1 = SourceTarget.XTIPAddress1.Value;
				XTPort1 = SourceTarget.XTPort1.Value;
				XTIPAddress2 = SourceTarget.XTIPAddress2.Value;
				XTPort2 = SourceTarget.XTPort2.Value;
				XTLogin = SourceTarget.XTLogin.Value;
				XTPassword = SourceTarget.XTPassword.Value;
				XTDestPage = SourceTarget.XTDestPage.Value;
				XMLMetaData = SourceTarget.XMLMetaData.Value;
				XMLPath = SourceTarget.XMLPath.Value;
				KeepIDs = SourceTarget.KeepIDs.Value;
				PLExportType = SourceTarget.PLExportType.Value;
				FCPXml = SourceTarget.FCPXml.Value;
				QTMovieLocalPath = SourceTarget.QTMovieLocalPath.Value;
				FCPPaddOutputToIMX50 = SourceTarget.FCPPaddOutputToIMX50.Value;
				FCPStereoMono = SourceTarget.FCPStereoMono.Value;
				FCPAudioBitsNumber = SourceTarget.FCPAudioBitsNumber.Value;
				BraverenUser = SourceTarget.BraverenUser.Value;
				BraverenPassword = SourceTarget.BraverenPassword.Value;
				// BraverenType is likewise kept as read, for the SPECIAL path in To.
				BraverenType = SourceTarget.BraverenType.Value;
				AAFFilePath = SourceTarget.AAFFilePath.Value;
			}
			catch ( Exception exc )
			{
				// An exception leaves SourceTarget set to the clone and the properties before the
				// failing read already updated.
				InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
			}
		}
	    //------------------------------------------------------------------------------
        public override ILogicTarget To()
        {
            try
            {
				if ( SourceTarget == null )
				{
					// Used when To runs before any From. After that, the same instance is returned
					// by every To call, so objects returned earlier see later writes.
					SourceTarget = LogicFactory.Instance.CreateILogicTarget( "CtrlData" );
				}
        		SourceTarget.ID.Value = ID;
        		SourceTarget.Name.Value = Name;
				// The logic wrapping format is derived from CtrlFormat. The WrappingFormat
				// property itself is never written back.
				SourceTarget.WrappingFormat.Value = CtrlStaticInternal.Instance.FileWrappingFormatConversionInternalStatic.ConvertFormatType( CtrlFormat );
				// type from CtrlType
                if ( CtrlType == CtrlTargetType.SPECIAL )
				{
					// SPECIAL is the only path on which the Type and BraverenType properties reach
					// the logic object unchanged.
					SourceTarget.Type.Value = Type;
                    SourceTarget.BraverenType.Value = BraverenType;
				}
				else
				{
					// BraverenType is written only for the three Braveren cases. For other types, the
					// value already in SourceTarget is left as it was. A CtrlType not listed
					// leaves Type as it was.
					switch ( CtrlType )
					{
						case CtrlTargetType.EDITOR_AVIDNATIVE:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.BRAVEREN;
							SourceTarget.BraverenType.Value = CIPRemoteConstants.BraverenTargetType.FILES;
							break;
						case CtrlTargetType.EDITOR_AVIDTHIRDPARTY:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.BRAVEREN;
							SourceTarget.BraverenType.Value = CIPRemoteConstants.BraverenTargetType.THIRDPARTYDATABASE;
							break;
						case CtrlTargetType.EDITOR_AVIDMEDIADB:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.BRAVEREN;
							SourceTarget.BraverenType.Value = CIPRemoteConstants.BraverenTargetType.MEDIADATABASE;
							break;
						case CtrlTargetType.XFILE:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.XFILE;
							break;
						case CtrlTargetType.XFILE_XML:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.XML;
							break;
						case CtrlTargetType.SERVER_TAPE:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.CDM;
							break;
						case CtrlTargetType.JOURNALISM:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.JOURNALISM;
							break;
						case CtrlTargetType.EDITOR_FCP:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.FCP;
							break;
						case CtrlTargetType.EDITOR_SONY:
							SourceTarget.Type.Value = CIPRemoteConstants.XFileBackupType.SONY;
							break;
					}
				}
				// The remaining fields map one to one with the same names. BraverenType is
				// deliberately absent here because the branches above set it.
				SourceTarget.TMName.Value = TMName;
        		SourceTarget.WorkspaceName.Value = WorkspaceName;
        		SourceTarget.DSN_DB.Value = DSN_DB;
        		SourceTarget.DSN_User.Value = DSN_User;
        		SourceTarget.DSN_Pwd.Value = DSN_Pwd;
        		SourceTarget.XMLUnitID.Value = XMLUnitID;
        		SourceTarget.XMLUnitLoResID.Value = XMLUnitLoResID;
        		SourceTarget.Directory.Value = Directory;
        		SourceTarget.SendAVMaterial.Value = SendAVMaterial;
        		SourceTarget.ExportEdlType.Value = ExportEdlType;
        		SourceTarget.LoResPath.Value = LoResPath;
        		SourceTarget.CdmProfileID.Value = CdmProfileID;
        		SourceTarget.XTIPAddress1.Value = XTIPAddress1;
        		SourceTarget.XTPort1.Value = XTPort1;
        		SourceTarget.XTIPAddress2.Value = XTIPAddress2;
        		SourceTarget.XTPort2.Value = XTPort2;
        		SourceTarget.XTLogin.Value = XTLogin;
        		SourceTarget.XTPassword.Value = XTPassword;
        		SourceTarget.XTDestPage.Value = XTDestPage;
        		SourceTarget.XMLMetaData.Value = XMLMetaData;
        		SourceTarget.XMLPath.Value = XMLPath;
        		SourceTarget.KeepIDs.Value = KeepIDs;
        		SourceTarget.PLExportType.Value = PLExportType;
        		SourceTarget.FCPXml.Value = FCPXml;
        		SourceTarget.QTMovieLocalPath.Value = QTMovieLocalPath;
        		SourceTarget.FCPPaddOutputToIMX50.Value = FCPPaddOutputToIMX50;
        		SourceTarget.FCPStereoMono.Value = FCPStereoMono;
        		SourceTarget.FCPAudioBitsNumber.Value = FCPAudioBitsNumber;
        		SourceTarget.BraverenUser.Value = BraverenUser;
        		SourceTarget.BraverenPassword.Value = BraverenPassword;
				SourceTarget.AAFFilePath.Value = AAFFilePath;
            }
            catch ( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
			// After an exception this returns SourceTarget as it stands: partly updated, or null
			// if the factory threw before assigning it.
			return SourceTarget;
        }

        //-------------------------------------------------------------------------	
        public bool Equals( ILogicTarget other )
        {
            // Both methods here only log exceptions and report false instead of throwing.
            try
            {
                // When both IDs are 0 or less, the targets have no usable ID, so the full contents
                // are compared instead.
                if ( this.ID <= 0 && other.ID <= 0 ) // new target
                {
                    // The result comes from the logic object's own Equals on the freshly written
                    // SourceTarget. As a side effect, calling this method updates SourceTarget.
                    return To().Equals( other );
                }
                else
                {
                    // Reached when either ID is positive, e.g. this.ID 5 and other.ID 5 gives
                    // true, while 0 and 7 gives false. A null other with this.ID 0 or less throws
                    // on other.ID above, is logged, and yields false.
                    return ( (object) other != null && this.ID == other.ID );
                }
            }
            catch ( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
                return false;
            }
        }
        //-------------------------------------------------------------------------	
        public override bool Equals( object obj )
        {
            bool ret = false;
            try
            {
                // Anything that is not an ICtrlTargetInternal, including null, goes to the base
                // comparison.
                ICtrlTargetInternal other = obj as ICtrlTargetInternal;
                if ( other != null )
                {
                    if ( this.ID <= 0 && other.ID <= 0 ) // new target
                    {
                        // The other target is first turned into its logic form by its own To().
                        // For a Target, that also updates its SourceTarget.
                        ret = Equals( other.To() );
                    }
                    else
                    {
                        // Plain ID match, used whenever at least one side has a positive ID.
                        ret = ( this.ID == other.ID );
                    }
                }
                else
                {
                    ret = base.Equals( obj );
                }
            }
            catch ( Exception exc )
            {
                // ret keeps its false start value when anything throws.
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
            return ret;
        }
        //----------------------------------------------------------------------
        public int CompareTo( ICtrlTarget _other )
        {
            try
            {
                // A null argument skips the comparison and falls through to return 0.
                if ( _other != null )
                {
                    // string.CompareTo is culture-sensitive. A null Name throws, which is logged,
                    // and then 0 is returned.
                    if ( Name.CompareTo( _other.Name ) < 0 )
                    {
                        return -1;
                    }
                    else if ( Name == _other.Name )
                    {
                        return 0;
                    }
                    return 1;
                }
            }
            catch ( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
            // Shared result for a null argument and for any logged exception.
            return 0;
        }
		#endregion
    }
}
