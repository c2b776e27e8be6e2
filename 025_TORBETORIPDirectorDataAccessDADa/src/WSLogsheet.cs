using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This class implemente the interface <see cref="IDAWSLogsheet"/>
    /// </summary>
    class WSLogsheet : IDAWSLogsheet
    {
        #region Member Variables

        /// <summary>
        /// Store the ID identifier.
        /// </summary>
        private int m_ID = Int32.MinValue;

        /// <summary>
        /// Stores the GUID identifier.
        /// </summary>
        private Guid m_Guid = Guid.Empty;

        /// <summary>
        /// Store the name.
        /// </summary>
        private string m_Name = String.Empty;

        /// <summary>
        /// Store the directory identifier.
        /// </summary>
        private Guid m_DirectoryID = Guid.Empty;

        /// <summary>
        /// Store the third party identifier.
        /// </summary>
        private string m_ThirdPartyID = String.Empty;

        /// <summary>
        /// Store the date.
        /// </summary>
        private DateTime m_Date = DateTime.MinValue;

        /// <summary>
        /// Store the path.
        /// </summary>
        private string m_Path = String.Empty;

        // Store the profile name.
        private string m_ProfileName = String.Empty;

        /// <summary>
        /// Store the description.
        /// </summary>
        private string m_Description = String.Empty;

        /// <summary>
        /// Store the logsheet profile ID.
        /// </summary>
        private int m_ProfileID = Int32.MinValue;

        /// <summary>
        /// Logsheet keywords.
        /// </summary>
        private List<IDAKeyword> m_KW = new List<IDAKeyword>();

        /// <summary>
        /// List of relevant recorders, the one ordered by user preference.
        /// </summary>
        private List<WsChannel> m_RelevantRecorder = new List<WsChannel>();

        /// <summary>
        /// List of relevant preview recorders, the one ordered by user preference.
        /// </summary>
        private List<WsChannel> m_PreviewRelevantRecorder = new List<WsChannel>();

        /// <summary>
        /// Connected media
        /// </summary>
        private List<IDAWSClip> m_ProtectMedia = new List<IDAWSClip>();

        /// <summary>
        /// When true the logsheet must not be used to record.
        /// </summary>
        private bool m_Desactivate = false;

        /// <summary>
        /// Primary TC type
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)CIPRemoteConstants.TC_PRIMARY.TC_INVALID;

        /// <summary>
        /// Display TC type
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_DisplayTCType = (CIPRemoteConstants.TC_PRIMARY)CIPRemoteConstants.TC_PRIMARY.TC_INVALID;

        /// <summary>
        /// AutomaticExport info
        /// </summary>
        private bool m_AutomaticExport = false;

        /// <summary>
        /// PM coverage status
        /// </summary>
        private CIPRemoteConstants.PMCoverage m_PMCoverageStatus;

        /// <summary>
        /// Indicate whether the newly recorded clips must be automatically added to this logsheet
        /// </summary>
        private bool m_AutoAssociateClips = false;

        #endregion

		#region Properties
		/// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Gets or sets the GUID identifier.
        /// </summary>
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Gets or sets the directory.
        /// </summary>
        public Guid DirectoryID
        {
            get { return m_DirectoryID; }
            set { m_DirectoryID = value; }
        }

        /// <summary>
        /// Gets or sets the third party id.
        /// </summary>
        /// <value>The third party id.</value>
        public string ThirdPartyID
        {
            get { return m_ThirdPartyID; }
            set { m_ThirdPartyID = value; }
        }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        /// <summary>
        /// Gets or sets the profile name.
        /// </summary>
        /// <value>The profile name.</value>
        public string ProfileName
        {
            get { return m_ProfileName; }
            set { m_ProfileName = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Gets or sets the logsheet profile type.
        /// </summary>
        /// <value>The type.</value>
        public int ProfileID
        {
            get { return m_ProfileID; }
            set { m_ProfileID = value; }
        }

        /// <summary>
        /// Gets or sets the logsheet keywords.
        /// </summary>
        /// <value>The KW.</value>
        public List<IDAKeyword> KW
        {
            get { return m_KW; }
            set { m_KW = value; }
        }

        /// <summary>
        /// Gets or sets the IDAChannel.
        /// </summary>
        /// <value>The channel.</value>
        public List<WsChannel> RelevantRecorder
        {
            get { return m_RelevantRecorder; }
            set { m_RelevantRecorder = value; }
        }

        /// <summary>
        /// Gets or sets the IDAPreviewChannel.
        /// </summary>
        /// <value>The channel.</value>
        public List<WsChannel> PreviewRelevantRecorder
        {
            get { return m_PreviewRelevantRecorder; }
            set { m_PreviewRelevantRecorder = value; }
        }

        /// <summary>
        /// Gets or sets the linked media.
        /// </summary>
        public List<IDAWSClip> ProtectMedia
        {
            get { return m_ProtectMedia; }
            set { m_ProtectMedia = value; }
        }

        /// <summary>
        /// Gets or sets if the logsheet is desactivate
        /// </summary>
        public bool Desactivate
        {
            get { return m_Desactivate; }
            set { m_Desactivate = value; }
        }

        /// <summary>
        /// Gets or sets if automatic export is on or off
        /// </summary>
        public bool AutomaticExport
        {
            get { return m_AutomaticExport; }
            set { m_AutomaticExport = value; }
        }

        /// <summary>
        /// Gets or sets the PM coverage status.
        /// </summary>
        public CIPRemoteConstants.PMCoverage PMCoverageStatus
        {
            get { return m_PMCoverageStatus; }
            set { m_PMCoverageStatus = value; }
        }

        /// <summary>
        /// Gets or sets the AutoAssociateClips.
        /// </summary>
        public bool AutoAssociateClips
        {
            get { return m_AutoAssociateClips; }
            set { m_AutoAssociateClips = value; }
        }

        /// <summary>
        /// Gets or sets the primary TC type.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryTCType
        {
            get { return m_PrimaryTCType; }
            set { m_PrimaryTCType = value; }
        }

        /// <summary>
        /// Gets or sets the display TC type.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY DisplayTCType
        {
            get { return m_DisplayTCType; }
            set { m_DisplayTCType = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an object (called by the factory only)
        /// </summary>
        public WSLogsheet()
        {
        }
        #endregion
    }
}
