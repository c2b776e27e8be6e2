/*
 * Describes one row of the BinRules table. It holds a bin ID, a validity window and two enum
 * fields. For each of assets, playlists and timelines it also holds post-process text, a quick
 * text search, a quick timecode search and SQL filter text, plus a recursive keyword flag. Each
 * value lives in a DataPrimitif, DataEnum or DataObject wrapper that is created with the instance
 * and exposed read-only. Three extra properties, AssetSQLRequest, PlaylistSQLRequest and
 * TimelineSQLRequest, carry no field attribute and convert between the stored SQL strings and
 * filter request objects built through DAFactory. The binding dictionaries and the table name are
 * static and shared by all BinRules instances.
 */
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Joins the public IDABinRules members with IDAPrivateDataObject&lt;IDABinRules&gt;, so code
    /// holding this interface reaches both sets of members on the same object.
    /// </summary>
    interface IDAPrivateBinRules : IDABinRules, IDAPrivateDataObject<IDABinRules> { };

    
    
    [System.Serializable()]
    [TableDBName("BinRules")]
    class BinRules : DataObjectBase<IDABinRules, BinRules>, IDAPrivateBinRules
    {
    #region PropertyBag
        protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();
        protected DataPrimitif<System.DateTime> m_ValidityFrom = new DataPrimitif<System.DateTime>();
        protected DataPrimitif<System.DateTime> m_ValidityTo = new DataPrimitif<System.DateTime>();
        /// <summary>
        /// IsFilter and IsPostProcess use the same enum type, so the same set of values applies to
        /// both.
        /// </summary>
        protected DataEnum<DAeBinRulesFilter, byte> m_IsFilter = new DataEnum<DAeBinRulesFilter, byte>();
        protected DataEnum<DAeBinRulesFilter, byte> m_IsPostProcess = new DataEnum<DAeBinRulesFilter, byte>();
        protected DataPrimitif<string> m_AssetPostProcess = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PlaylistPostProcess = new DataPrimitif<string>();
        protected DataPrimitif<string> m_TimelinePostProcess = new DataPrimitif<string>();
        protected DataPrimitif<string> m_AssetQuickTextSearch = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PlaylistQuickTextSearch = new DataPrimitif<string>();
        protected DataPrimitif<string> m_TimelineQuickTextSearch = new DataPrimitif<string>();
        /// <summary>
        /// The three quick timecode searches wrap the infrastructure TimeCode type in DataObject
        /// rather than DataPrimitif.
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_AssetQuickTCSearch = new DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_PlaylistQuickTCSearch = new DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TimelineQuickTCSearch = new DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>();
        protected DataPrimitif<string> m_AssetSQL = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PlaylistSQL = new DataPrimitif<string>();
        protected DataPrimitif<string> m_TimelineSQL = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_KeywordRecursive = new DataPrimitif<bool>();

        #region propertyBag
        /// <summary>
        /// Null until assigned through the setter. Because it is static, one assignment is seen by
        /// every BinRules instance, while other data-object classes keep their own copies.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal
            override
            System.Collections.Generic.Dictionary<string, DataObjectBaseBinding>
            PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public
            override
            System.Collections.Generic.Dictionary<string, DataObjectBaseBinding>
            DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = string.Empty;
        public
            override
            string
            TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #endregion //propertyBag
        #region Properties

        /// <summary>
        /// BinID is the only field in this class flagged CanUseForSearch = true, and every field
        /// here is marked Key = true.
        /// </summary>
        [FieldDBName(PropertyName = "BinID", Key = true, DbNullable = false, CanUseForSearch = true, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<int>
            BinID
        {
            get { return m_BinID; }
        }
        /// <summary>
        /// The validity dates are marked CanUpdate = false, as are BinID, IsFilter and
        /// IsPostProcess. The text, timecode and keyword fields are marked CanUpdate = true.
        /// </summary>
        [FieldDBName(PropertyName = "ValidityFrom", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<System.DateTime>
            ValidityFrom
        {
            get { return m_ValidityFrom; }
        }
        [FieldDBName(PropertyName = "ValidityTo", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<System.DateTime>
            ValidityTo
        {
            get { return m_ValidityTo; }
        }
        /// <summary>
        /// The twelve text and timecode fields from here through TimelineSQL are all marked
        /// CanBeNul = false. BinID, the validity dates and KeywordRecursive are marked CanBeNul =
        /// true.
        /// </summary>
        [FieldDBName(PropertyName = "AssetPostProcess", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            AssetPostProcess
        {
            get { return m_AssetPostProcess; }
        }
        [FieldDBName(PropertyName = "PlaylistPostProcess", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            PlaylistPostProcess
        {
            get { return m_PlaylistPostProcess; }
        }
        [FieldDBName(PropertyName = "TimelinePostProcess", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            TimelinePostProcess
        {
            get { return m_TimelinePostProcess; }
        }
        [FieldDBName(PropertyName = "AssetQuickTextSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            AssetQuickTextSearch
        {
            get { return m_AssetQuickTextSearch; }
        }
        [FieldDBName(PropertyName = "PlaylistQuickTextSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            PlaylistQuickTextSearch
        {
            get { return m_PlaylistQuickTextSearch; }
        }
        [FieldDBName(PropertyName = "TimelineQuickTextSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            TimelineQuickTextSearch
        {
            get { return m_TimelineQuickTextSearch; }
        }
        [FieldDBName(PropertyName = "AssetQuickTCSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>
            AssetQuickTCSearch
        {
            get { return m_AssetQuickTCSearch; }
        }
        [FieldDBName(PropertyName = "PlaylistQuickTCSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>
            PlaylistQuickTCSearch
        {
            get { return m_PlaylistQuickTCSearch; }
        }
        [FieldDBName(PropertyName = "TimelineQuickTCSearch", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>
            TimelineQuickTCSearch
        {
            get { return m_TimelineQuickTCSearch; }
        }
        /// <summary>
        /// These three fields hold raw SQL text, and the SQLRequest properties below read and write
        /// them.
        /// </summary>
        [FieldDBName(PropertyName = "AssetSQL", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            AssetSQL
        {
            get { return m_AssetSQL; }
        }
        [FieldDBName(PropertyName = "PlaylistSQL", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            PlaylistSQL
        {
            get { return m_PlaylistSQL; }
        }
        [FieldDBName(PropertyName = "TimelineSQL", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = false)]
        public
            DataPrimitif<string>
            TimelineSQL
        {
            get { return m_TimelineSQL; }
        }
        [FieldDBName(PropertyName = "IsFilter", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = false)]
        public
            DataEnum<DAeBinRulesFilter, byte>
            IsFilter
        {
            get { return m_IsFilter; }
        }
        [FieldDBName(PropertyName = "IsPostProcess", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = false)]
        public
            DataEnum<DAeBinRulesFilter, byte>
            IsPostProcess
        {
            get { return m_IsPostProcess; }
        }
        /// <summary>
        /// The only bool field. It is marked both CanUpdate = true and CanBeNul = true.
        /// </summary>
        [FieldDBName(PropertyName = "KeywordRecursive", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = true, IsID = false, CanBeNul = true)]
        public 
            DataPrimitif<bool>
            KeywordRecursive
        {
            get { return m_KeywordRecursive; }
        }

        /// <summary>
        /// Not a mapped field: it has no FieldDBName attribute and stores nothing itself. It only
        /// converts to and from AssetSQL.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DAFilter.IDAFilterRequest AssetSQLRequest
        {
            get
            {
                // A null holder and a holder flagged IsNull both yield a null request, so no
                // request is built from absent text.
                if (AssetSQL == null || AssetSQL.IsNull)
                    return null;
                // Calls the factory on each read with "BinRules" and the stored text, so no
                // request object is cached here. A later change to AssetSQL shows on the next
                // read.
                return TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAFilterRequest("BinRules", AssetSQL.Value);
            }
            set
            {
                // Only the request's RequestSQL text is kept, not the request object. Reading the
                // property back builds a new request from that text.
                if (value != null)
                    AssetSQL.Value = value.RequestSQL;
                else
                {
                    // Assigning null sets IsNull and also sets WasChanged explicitly, so clearing
                    // the text is flagged as a change on the holder.
                    AssetSQL.IsNull = true;
                    AssetSQL.WasChanged = true;
                }
            }
        }

        /// <summary>
        /// Same conversion as AssetSQLRequest, applied to PlaylistSQL. Null or IsNull text reads as
        /// a null request, and assigning null marks the text null and changed.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DAFilter.IDAFilterRequest PlaylistSQLRequest
        {
            get
            {
                if (PlaylistSQL == null || PlaylistSQL.IsNull)
                    return null;
                return TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAFilterRequest("BinRules", PlaylistSQL.Value);
            }
            set
            {
                if (value != null)
                    PlaylistSQL.Value = value.RequestSQL;
                else
                {
                    PlaylistSQL.IsNull = true;
                    PlaylistSQL.WasChanged = true;
                }
            }
        }

        /// <summary>
        /// Same conversion, applied to TimelineSQL. All three request properties pass the same name
        /// "BinRules" to the factory.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DAFilter.IDAFilterRequest TimelineSQLRequest
        {
            get
            {
                if (TimelineSQL == null || TimelineSQL.IsNull)
                    return null;
                return TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAFilterRequest("BinRules", TimelineSQL.Value);
            }
            set
            {
                if (value != null)
                    TimelineSQL.Value = value.RequestSQL;
                else
                {
                    TimelineSQL.IsNull = true;
                    TimelineSQL.WasChanged = true;
                }
            }
        }


#endregion
#endregion //PropertyBag

#region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
        public
            BinRules()
            :
                base("BinRules")
        {
           
        }

#endregion //Constructors
    }
}
