/*
 * Maps three database tables (QuickFilter, QuickFilterQuery and QuickFilterParam) onto
 * DataObjectBase records, and gathers one filter with its params and queries in QuickFilterData.
 * LoadFromDB has to run first: it loads the parent row by Guid, then passes the loaded ID to
 * SelectFromDB on probe objects, and the results replace the param and query lists. ValidForPlugin
 * and GetFromClause only read those lists. The first checks whether any query is tagged with a
 * plugin grid type. The second takes that query's Request text and puts a comma-joined playlist ID
 * list in place of each @@ marker whose name matches a param.
 */
using System;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region Class QuickFilter
    /// <summary>
    /// Parent record of a quick filter, bound to the QuickFilter table. QuickFilterData loads it by
    /// Guid and hands its loaded ID to the param and query probes.
    /// </summary>
    [Serializable()]
    [TableDBName("QuickFilter")]
    public class QuickFilter : DataObjectBase
    {
        #region Variables

        #endregion
        #region Properties
        /// <summary>
        /// Gives the base class read and write access to the static dictionary below, so all
        /// QuickFilter instances share one binding map per type rather than one per object.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Backed by a static field, so setting TableName on one instance changes it for every
        /// QuickFilter instance.
        /// </summary>
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        /// <summary>
        /// Declared with new, so this member hides the base class's ID. Code that holds the object
        /// typed as DataObjectBase reaches the base member, not this one.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public new DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// QuickFilterData.LoadFromDB sets only this value before calling the parent load, so the
        /// Guid is the key the row is loaded by.
        /// </summary>
        [FieldDBName(true, "Guid", false, false, false, true, true)]
        public DataPrimitif<System.Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(true, "Description", false, false, false, false, true)]
        public DataPrimitif<String> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "Display", false, false, false, false, true)]
        public DataPrimitif<bool> Display
        {
            get { return m_Display; }
        }
        #endregion
        #region Internal data

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        protected DataPrimitif<bool> m_Display = new DataPrimitif<bool>();
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public QuickFilter()
            : base("QuickFilter")
        {
        }
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Binding
        /// <summary>
        /// These start null, and the table name starts empty. Being static, they form one set per
        /// class that all instances share.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}
    #endregion

    #region Class QuickFilterQuery
    /// <summary>
    /// One query text per plugin grid type, linked to its parent through QuickFilterID.
    /// GetFromClause and ValidForPlugin look only at the first row whose Plugin matches.
    /// </summary>
    [Serializable()]
    [TableDBName("QuickFilterQuery")]
    public class QuickFilterQuery : DataObjectBase
    {
        #region Variables

        #endregion
        #region Properties
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        [FieldDBName(true, "QuickFilterID", true, false, false, false, true)]
        public DataPrimitif<Int32> QuickFilterID
        {
            get { return m_QuickFilterID; }
        }

        /// <summary>
        /// Held as Int16 and compared in QuickFilterData with the int value of a PluginGridType.
        /// The short is widened to int for that comparison.
        /// </summary>
        [FieldDBName(true, "Plugin", true, false, true, false, true)]
        public DataPrimitif<Int16> Plugin
        {
            get { return m_Plugin; }
        }

        /// <summary>
        /// Clause text whose parameter markers are written as @@ followed by a QuickFilterParam
        /// name. GetFromClause swaps each marker for the playlist ID list.
        /// </summary>
        [FieldDBName(true, "Request", false, false, false, false, true)]
        public DataPrimitif<String> Request
        {
            get { return m_Request; }
        }
        #endregion
        #region Internal data

        protected DataPrimitif<Int32> m_QuickFilterID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int16> m_Plugin = new DataPrimitif<Int16>();
        protected DataPrimitif<String> m_Request = new DataPrimitif<String>();
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public QuickFilterQuery()
            : base("QuickFilterQuery")
        {
        }
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Binding
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}
    #endregion

    #region Class QuickFilterParam
    /// <summary>
    /// Named parameter of a quick filter. Only Name takes part in substitution in GetFromClause;
    /// Display and Type are only written to the log.
    /// </summary>
    [Serializable()]
    [TableDBName("QuickFilterParam")]
    public class QuickFilterParam : DataObjectBase
    {
        #region Variables

        #endregion
        #region Properties
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesBinding; }
            set { m_PropertiesBinding = value; }
        }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesBinding; }
            set { m_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
 
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public new DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "QuickFilterID", true, false, false, false, true)]
        public DataPrimitif<Int32> QuickFilterID
        {
            get { return m_QuickFilterID; }
        }

        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Unlike QuickFilter.Display, this Display holds a string, not a bool.
        /// </summary>
        [FieldDBName(true, "Display", false, false, false, false, true)]
        public DataPrimitif<String> Display
        {
            get { return m_Display; }
        }

        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataPrimitif<Int16> Type
        {
            get { return m_Type; }
        }
        #endregion
        #region Internal data

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_QuickFilterID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Display = new DataPrimitif<String>();
        protected DataPrimitif<Int16> m_Type = new DataPrimitif<Int16>();
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of class
        /// </summary>
        public QuickFilterParam()
            : base("QuickFilterParam")
        {
        }
        /// <summary>
        /// return the value of all Variable in a ByteArray usable for copy In XFile
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Restaure toutes les variables d'une classe à partir d'un flux binaire lu dans un fichier
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource,byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Binding
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> m_DBPropertiesBinding = null;
        private static string m_TableName = "";
        #endregion
	}
    #endregion
    
    /// <summary>
    /// All data define for a quickFilter
    /// </summary>
    public class QuickFilterData
    {
        #region Properties
        /// <Summary>
        /// Parent property
        /// </Summary >
        public IpdDataObject.QuickFilter QuickFilter
        {
            get { return m_QuickFilter; }
        }
        /// <Summary>
        /// Parameters of the quick filter
        /// </Summary >
        public System.Collections.Generic.List<IpdDataObject.QuickFilterParam> QuickFilterParams
        {
            get { return m_QuickFilterParams; }
        }
        /// <Summary>
        /// Queries of the quick filter
        /// </Summary >
        public System.Collections.Generic.List<IpdDataObject.QuickFilterQuery> QuickFilterQuerys
        {
            get { return m_QuickFilterQuerys; }
        }
        #endregion 
        #region Internal data
        /// <summary>
        /// All three start as empty instances, so the properties do not return null before
        /// LoadFromDB runs. LoadFromDB fills the parent in place but assigns new lists to the two
        /// list fields, so a list reference taken before the load keeps the old contents.
        /// </summary>
        protected IpdDataObject.QuickFilter m_QuickFilter = new QuickFilter();
        protected System.Collections.Generic.List<IpdDataObject.QuickFilterParam> m_QuickFilterParams = new System.Collections.Generic.List<QuickFilterParam>();
        protected System.Collections.Generic.List<IpdDataObject.QuickFilterQuery> m_QuickFilterQuerys = new System.Collections.Generic.List<QuickFilterQuery>();
        #endregion
        #region Const
        /// <summary>
        /// Log category passed with every AddLog and AddException call made by this class.
        /// </summary>
        protected static int m_LogType = 98;
        #endregion
        #region Contructors
        /// <Summary>
        /// Constructor of class
        /// </Summary >
        public QuickFilterData()
        {
        }
        #endregion

        #region public methods

        /// <summary>
        /// charge les données du quickFilter depuis la base à partir du guid fourni
        /// </summary>
        public bool LoadFromDB(System.Guid _guid)
        {
            // Starts true. Only a parent load that reports failure sets it false; the catch logs
            // an exception and returns bRet unchanged.
            bool bRet = true;
            try
            {
                QuickFilter.Guid.Value = _guid;
                // The children are read only after the parent load succeeds, because their probe
                // needs the parent's ID, which only the load provides.
                if (QuickFilter.LoadFromDB(false))
                {
                    global::Log.CLog.Log.AddLog(m_LogType, "QuickFilter with Guid : '" + _guid.ToString() + "' loaded. Name is '" + QuickFilter.Name.Value + "'");

                    QuickFilterParam quickFilterParam = new QuickFilterParam();
                    // The probe carries the parent's ID into SelectFromDB. The returned list
                    // replaces m_QuickFilterParams rather than being added to it.
                    quickFilterParam.QuickFilterID.Value = QuickFilter.ID.Value;
                    m_QuickFilterParams = quickFilterParam.SelectFromDB<QuickFilterParam>(false);
                    // Goes through the property, which now returns the list just assigned, and
                    // logs each param for tracing.
                    for (int i = 0; i < QuickFilterParams.Count; i++)
                    {
                        global::Log.CLog.Log.AddLog(m_LogType, "Param name : '" + QuickFilterParams[i].Name.Value + "' - Param display : '" + QuickFilterParams[i].Display.Value + "' - Param type : "+ QuickFilterParams[i].Type.Value.ToString());
                    }

                    QuickFilterQuery quickFilterQuery = new QuickFilterQuery();
                    quickFilterQuery.QuickFilterID.Value = QuickFilter.ID.Value;
                    // Same as for the params: the loaded parent ID goes into the probe, and the
                    // result becomes the new query list.
                    m_QuickFilterQuerys = quickFilterQuery.SelectFromDB<QuickFilterQuery>(false);
                    for (int i = 0; i < QuickFilterQuerys.Count; i++)
                    {
                        global::Log.CLog.Log.AddLog(m_LogType, "Query request : '" + QuickFilterQuerys[i].Request.Value + "' - Param display : " + QuickFilterQuerys[i].Plugin.Value.ToString());
                    }
                    
                }
                else
                {
                    bRet = false;
                    global::Log.CLog.Log.AddLog(m_LogType, "Failed to load the QuickFilter with Guid : '" + _guid.ToString() + "'");
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bRet;
        }
        /// <summary>
        /// Valid the current filter for the selecteed plugin
        /// </summary>
        public bool ValidForPlugin(RenlaNix.CIPRemoteConstants.PluginGridType _plugin)
        {
            // Starts false, so an empty query list or a caught exception both give false.
            bool bRet = false;
            try
            {
                for (int i = 0; i < QuickFilterQuerys.Count; i++)
                {
                    // Stops at the first match. With queries tagged 1 and 3 and a plugin whose int
                    // value is 3, it returns true at the second entry.
                    if (QuickFilterQuerys[i].Plugin.Value == (int)_plugin)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bRet;
        }

        /// <summary>
        /// Get the query
        /// </summary>
        public string GetFromClause(RenlaNix.CIPRemoteConstants.PluginGridType _plugin, System.Collections.Generic.List<int> _playlistIDs)
        {
            // Stays empty when the playlist list is null or empty, when no query matches the
            // plugin, or when an exception is caught. In all of these cases the caller gets an
            // empty string.
            string sFromClause = "";
            try
            {
                if (_playlistIDs != null && _playlistIDs.Count > 0)
                {
                    string sPlaylistIDs = "";
                    // Joins the IDs with commas and no spaces: [12, 40, 7] gives "12,40,7", and a
                    // single ID gives just that number.
                    for (int i = 0; i < _playlistIDs.Count; i++)
                    {
                        if (sPlaylistIDs.Length > 0)
                        {
                            sPlaylistIDs += ",";
                        }
                        sPlaylistIDs += _playlistIDs[i].ToString();
                    }

                    // Takes the Request of the first query for this plugin; later matches are
                    // ignored. The substitution below is skipped when the Request is empty.
                    for (int i = 0; i < QuickFilterQuerys.Count; i++)
                    {
                        if (QuickFilterQuerys[i].Plugin.Value == (int)_plugin)
                        {
                            sFromClause = QuickFilterQuerys[i].Request.Value;
                            break;
                        }
                    }

                    if (sFromClause.Length > 0)
                    {
                        for (int i = 0; i < QuickFilterParams.Count; i++)
                        {
                            // Every param whose marker occurs gets the same ID list, checked in
                            // list order. For example, "... IN (@@Playlists)" with a param named
                            // Playlists and IDs [12, 40] becomes "... IN (12,40)". Replace swaps
                            // every occurrence of the marker, not just the first.
                            if (sFromClause.Contains("@@"+ QuickFilterParams[i].Name.Value))
                            {
                                sFromClause = sFromClause.Replace("@@" + QuickFilterParams[i].Name.Value , sPlaylistIDs);
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return sFromClause;
        }
        #endregion
	}
}
