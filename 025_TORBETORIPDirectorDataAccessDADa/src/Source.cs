namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// This class represent a source
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("Source")]
    internal class Source : DataObjectBase<IDASource, Source>, IDAPrivateSource
    {
        #region members

        /// <summary>
        /// Source ID
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        /// <summary>
        /// Source name
        /// </summary>
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// Description
        /// </summary>
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

        /// <summary>
        /// Media server video ID
        /// </summary>
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();

        /// <summary>
        /// Media server video position
        /// </summary>
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();

        /// <summary>
        /// Media server list type
        /// </summary>
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();

        /// <summary>
        /// Media server unsynchronized histograms
        /// </summary>
        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();

        /// <summary>
        /// Media server file list ID
        /// </summary>
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();

        /// <summary>
        /// Media server file list position
        /// </summary>
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();

        /// <summary>
        /// Media server file list type
        /// </summary>
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        #endregion

        #region accessors

        /// <summary>
        /// Gets or sets the properties binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Backed by a static field, so every Source instance shares one binding map. Setting
            // it replaces the map for all of them.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Gets or sets the database properties binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Shared across all Source instances through a static field, like the property
            // bindings.
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Gets or sets the table name
        /// </summary>
        public override string TableName
        {
            // Static and initially empty. The value used at run time is whatever is assigned
            // through this setter, and it applies to every instance.
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #region IDASource Members

        /// <summary>
        /// Get the source ID
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // The only field whose attribute has its third flag set, and one of two whose last
            // flag is true. The attribute flags decide how each column is handled, so they must
            // match the table definition.
            get { return m_ID; }
        }

        /// <summary>
        /// Get the source name
        /// </summary>
        [FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            // Shares the last-flag setting with ID, unlike the other columns. Keep the attribute
            // flags in line with the table when changing them.
            get { return m_Name; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        [FieldDBNameAttribute(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// Get the media server video ID
        /// </summary>
        [FieldDBNameAttribute(true, "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            // The video list link is stored as three columns: this ID, a position and a type. They
            // are written and read as separate fields, so keep them consistent together.
            get { return m_MSListID; }
        }

        /// <summary>
        /// Get the media server video position
        /// </summary>
        [FieldDBNameAttribute(true, "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            // Stored as a byte, so positions range from 0 to 255.
            get { return m_MSListPos; }
        }

        /// <summary>
        /// Get the media server list type
        /// </summary>
        [FieldDBNameAttribute(true, "MSListType", false, true, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get { return m_MSListType; }
        }

        /// <summary>
        /// Get the media server unsynchronized histograms
        /// </summary>
        [FieldDBNameAttribute(true, "MSUnsync", false, true, false, false, false)]
        public DataPrimitif<byte> MSUnsync
        {
            get { return m_MSUnsync; }
        }

        /// <summary>
        /// Get the media server file list ID
        /// </summary>
        [FieldDBNameAttribute(true, "FillKeyID", false, true, false, false, false)]
        public DataPrimitif<int> FillKeyID
        {
            // The fill/key link mirrors the video link: an ID, a byte position and a byte type,
            // each its own column.
            get { return m_FillKeyID; }
        }

        /// <summary>
        /// Get the media server file list position
        /// </summary>
        [FieldDBNameAttribute(true, "FillKeyPos", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos
        {
            // A byte column, so the range is 0 to 255.
            get { return m_FillKeyPos; }
        }

        /// <summary>
        /// Get the media server file list type
        /// </summary>
        [FieldDBNameAttribute(true, "FillKeyType", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyType
        {
            get { return m_FillKeyType; }
        }
        #endregion

        #region Source items

        /// <summary>
        /// Gets or sets the items of the source
        /// </summary>
        public List<IDASourceItem> SourceItems { get; set; }
        #endregion

        #endregion

        #region constructor / destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Source" /> class.
        /// </summary>
        public Source()
            : base("Source", 0, 0)
        {
            // Created here so the list is never null after construction, and callers can add items
            // at once. The setter can still replace it, null included.
            SourceItems = new List<IDASourceItem>();
        }

        #endregion

        #region static member
        /// <summary>
        /// Static per class: all Source instances share these bindings and this table name.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion

    }
}
