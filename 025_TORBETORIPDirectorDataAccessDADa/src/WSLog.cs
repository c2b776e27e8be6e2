using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This class implemente the interface <see cref="IDAWSLog"/>
    /// </summary>
    class WSLog : IDAWSLog
    {
        #region Member Variables

        /// <summary>
        /// Store the ID identifier.
        /// </summary>
        private int m_ID = Int32.MinValue;

        /// <summary>
        /// Store the GUID identifier.
        /// </summary>
        private Guid m_Guid = Guid.Empty;

        /// <summary>
        /// Store the associated logsheet ID.
        /// </summary>
        private int m_LogSheetID = Int32.MinValue;

        /// <summary>
        /// Store the associated logsheet GUID.
        /// </summary>
        private Guid m_LogSheetGuid = Guid.Empty;

        /// <summary>
        /// Third Party identifier of the log.
        /// </summary>
        private string m_ThirdPartyID = String.Empty;

        /// <summary>
        /// Identifier of the user who set the TC user.
        /// </summary>
        private string m_TCUser = String.Empty;

        /// <summary>
        /// Date when the User TC has been set.
        /// </summary>
        private DateTime m_TCUserDate = DateTime.MinValue;

        /// <summary>
        /// Identifier of the user who set the TOD.
        /// </summary>
        private string m_TCTOD = String.Empty;

        /// <summary>
        /// Date when the TOD has been set.
        /// </summary>
        private DateTime m_TCTODDate = DateTime.MinValue;

        /// <summary>
        /// Identifier of the user who set the primary TC.
        /// </summary>
        private string m_PrimaryTC = String.Empty;

        /// <summary>
        /// Date when the primary TC has been set.
        /// </summary>
        private DateTime m_PrimaryTCDate = DateTime.MinValue;

        /// <summary>
        /// Primary TC type.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)CIPRemoteConstants.TC_PRIMARY.TC_INVALID;

        /// <summary>
        /// Store the log Profile ID.
        /// </summary>
        private int m_ProfileID = Int32.MinValue;

        /// <summary>
        /// Keywords of the log.
        /// </summary>
        private List<IDAKeyword> m_KW = new List<IDAKeyword>();

        /// <summary>
        /// Store the description of tag.
        /// </summary>
        private string m_Description = String.Empty;

        /// <summary>
        /// Path thumbnail
        /// </summary>
        private string m_ThumbnailTCRefPath = String.Empty;

        /// <summary>
        /// Date of the last thumbnail call.
        /// </summary>
        private DateTime m_ThumbnailLastQuery = DateTime.MinValue;

        /// <summary>
        /// Store the level.
        /// </summary>
        private byte m_Level;

        /// <summary>
        /// Tape ID.
        /// </summary>
        private string m_TapeID = String.Empty;

        /// <summary>
        /// Stores the Color
        /// </summary>
        private CIPRemoteConstants.LogColor m_Color;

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
        /// Gets or sets the associated logsheet ID.
        /// </summary>
        public int LogSheetID
        {
            get { return m_LogSheetID; }
            set { m_LogSheetID = value; }
        }

        /// <summary>
        /// Gets or sets the GUID of the associated logsheet.
        /// </summary>
        public Guid LogSheetGuid
        {
            get { return m_LogSheetGuid; }
            set { m_LogSheetGuid = value; }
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
        /// Gets or sets the TC user identifier.
        /// </summary>
        public string TCUser
        {
            get { return m_TCUser; }
            set { m_TCUser = value; }
        }

        /// <summary>
        /// Gets or sets the User TC date.
        /// </summary>
        public DateTime TCUserDate
        {
            get { return m_TCUserDate; }
            set { m_TCUserDate = value; }
        }

        /// <summary>
        /// Gets or sets the TOD identifier.
        /// </summary>
        public string TCTOD
        {
            get { return m_TCTOD; }
            set { m_TCTOD = value; }
        }

        /// <summary>
        /// Gets or sets the TOD date.
        /// </summary>
        public DateTime TCTODDate
        {
            get { return m_TCTODDate; }
            set { m_TCTODDate = value; }
        }

        /// <summary>
        /// Gets or sets the primary TC identifier.
        /// </summary>
        public string PrimaryTC
        {
            get { return m_PrimaryTC; }
            set { m_PrimaryTC = value; }
        }

        /// <summary>
        /// Gets or sets the primary TC date.
        /// </summary>
        public DateTime PrimaryTCDate
        {
            get { return m_PrimaryTCDate; }
            set { m_PrimaryTCDate = value; }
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
        /// Gets or sets the log profile type.
        /// </summary>
        /// <value>The type.</value>
        public int ProfileID
        {
            get { return m_ProfileID; }
            set { m_ProfileID = value; }
        }

        /// <summary>
        /// Gets the Owner.
        /// </summary>
        public string Owner
        { get; set;}

        /// <summary>
        /// Gets or sets the keywords.
        /// </summary>
        /// <value>The KW.</value>
        public List<IDAKeyword> KW
        {
            get { return m_KW; }
            set { m_KW = value; }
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
        /// Gets or sets the path of the thumbnail
        /// </summary>
        public string ThumbnailTCRefPath
        {
            get { return m_ThumbnailTCRefPath; }
            set { m_ThumbnailTCRefPath = value; }
        }

        /// <summary>
        /// Gets or sets the date of the last thumbnail call.
        /// </summary>
        public DateTime ThumbnailLastQuery
        {
            get { return m_ThumbnailLastQuery; }
            set { m_ThumbnailLastQuery = value; }
        }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>The level.</value>
        public byte Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }


        /// <summary>
        /// Gets or sets the tape ID.
        /// </summary>
        /// <value>The tap id.</value>
        public string TapeID
        {
            get { return m_TapeID; }
            set { m_TapeID = value; }
        }


        /// <summary>
        /// Gets or sets the color of log.
        /// </summary>
        /// <value>Log Color</value>
        public CIPRemoteConstants.LogColor Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an object (called by the factory only)
        /// </summary>
        public WSLog()
        {
        }
        #endregion
    }
}
