using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Process-wide singleton that builds the DAFilter layer's internal objects through the base
    /// factory by concrete type.
    /// </summary>
    class FactoryPrivate : FactoryPrivateBase
    {
        #region static
        /// <summary>
        /// Created during type initialization, so every caller of Instance gets the same object.
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();  // Creation of unic instance of the Factory
        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }
        #endregion

        /// <summary>
        /// GetInstanceStatic is used here, while the Create methods below use CreateInstance for
        /// each call.
        /// </summary>
        public IDAColumnFactoryPrivate ColumnFactory { get { return base.GetInstanceStatic<IDAColumnFactoryPrivate>(typeof(ColumnFactory)); } }
        public IDAToken2SQL Token2SQL { get { return base.GetInstanceStatic<IDAToken2SQL>(typeof(Token2SQL)); } }

        #region construction
        public FactoryPrivate()
            : base("DAFilter")
        {}

        #endregion

        /// <summary>
        /// The arguments are passed in order to the ListID constructor.
        /// </summary>
        public IDAListID CreateIDAListID(int _level, DAElementType _type)
        {
            return base.CreateInstance<IDAListID>(typeof(ListID), _level, _type);
        }

        #region GMD management

        /// <summary>
        /// Create Index specific managed data element (DBCatalog & Locations maps)
        /// </summary>
        /// <param name="_Type">Type of the GMD element (usually DAElementType.eCatalog or DAElementType.eArchivingMedia)</param>
        /// <param name="_LevelId">ID of the parent grid element is unknown (use -1 if unknown)</param>
        /// <param name="_Level">level of the parent grid element is unknown (use -1 if unknown)</param>
        /// <param name="_LevelPosition">position of the parent grid element is unknown (use -1 if unknown)</param>
        /// <returns>the typed GMD element</returns>
        public IDAManagedDataIndexGridElement CreateIDAManagedDataIndexGridElement(DAElementType _Type, int _LevelId, int _Level, int _LevelPosition)
        {
            // Arguments are passed by position, so their order must match the
            // ManagedDataIndexGridElement constructor.
            return base.CreateInstance<ManagedDataIndexGridElement>(typeof(ManagedDataIndexGridElement), _Type, _LevelId, _Level, _LevelPosition);
        }

        #endregion

        #region SQLHistory management

        /// <summary>
        /// Create an instance of an IDASQLHistory
        /// </summary>
        /// <returns>the SQL history created</returns>
        public IDASQLHistory CreateIDASQLHistory()
        {
            return base.CreateInstance<IDASQLHistory>(typeof(SQLHistory));
        }

        /// <summary>
        /// Create an instance of an IDASQLHistoryElem
        /// </summary>
        /// <param name="_origine">Reference DA function wich executed the request</param>
        /// <param name="_sqlRequest">SQL request string</param>
        /// <param name="_executionTime">execution time (in ms)</param>
        /// <returns>the SQL history element created</returns>
        public IDASQLHistoryElem CreateIDASQLHistoryElem(string _origine, string _sqlRequest, double _executionTime)
        {
            // The execution time is in milliseconds, as the parameter comment says.
            return base.CreateInstance<IDASQLHistoryElem>(typeof(SQLHistoryElem), _origine, _sqlRequest, _executionTime);
        }

        #endregion

        #region GridManagedData

        public IDAGridManagedData CreateIDAGridManagedData()
        {
            return base.CreateInstance<IDAGridManagedData>(typeof(GridManagedData));
        }

        /// <summary>
        /// The seven arguments are passed by position and must match the order of the
        /// GridManagedData constructor.
        /// </summary>
        public IDAGridManagedData CreateIDAGridManagedData(int _rowID, bool _isExpended, bool _isFather, int _level, int _levelID, DAElementType _type, DAElementType _son)
        {
            return base.CreateInstance<IDAGridManagedData>(typeof(GridManagedData), _rowID, _isExpended, _isFather, _level, _levelID, _type, _son);
        }
        #endregion

        #region FilterData

        public IDAFilterData CreateIDAFilterData()
        {
            return base.CreateInstance<IDAFilterData>(typeof(FilterData));
        }

        #endregion

        #region IDADataClassAsset

        /// <summary>
        /// _isVisibleAssetItem defaults to false, and it is always passed on so the DataClassAsset
        /// constructor gets all six arguments.
        /// </summary>
        public IDADataClass CreateIDADataClassAsset(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin, bool _isVisibleAssetItem = false)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassAsset), _plugin, _level, _isLastLevel, _displayOrder, _isBin, _isVisibleAssetItem);
        }

        /// <summary>
        /// Same argument order as the other data-class creators, without the visibility flag.
        /// </summary>
        public IDADataClassAssetItem CreateIDADataClassAssetItem(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClassAssetItem>(typeof(DataClassAssetItem), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }
        #endregion

        #region IDADataClassLog

        public IDADataClass CreateIDADataClassLog(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassLog), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }

        #endregion

        #region IDADataClassMedia

        public IDADataClass CreateIDADataClassMedia(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassMedia), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }

        #endregion

        #region IDADataClassPlaylist

        public IDADataClass CreateIDADataClassPlaylist(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassPlaylist), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }

        #endregion

        #region IDADataClassEdit

        public IDADataClass CreateIDADataClassEdit(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassEdit), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }

        #endregion

        #region IDADataClassTimeLine

        public IDADataClass CreateIDADataClassTimeLine(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassTimeLine), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }

        #endregion

        #region IDADataClassTransfertMonitoring
        /// <summary>
        /// Create IDADataClassTransfertMonitoring object 
        /// </summary>
        /// <param name="_plugin">Grid type</param>
        /// <param name="_level">Hierarchical level</param>
        /// <param name="_isLastLevel">Last hierarchical level ?</param>
        /// <param name="_displayOrder">Display order</param>
        /// <param name="_isBin">Is in recycle bin</param>
        public IDADataClass CreateIDADataClassTransfertMonitoring(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
        {
            return base.CreateInstance<IDADataClass>(typeof(DataClassTransfertMonitoring), _plugin, _level, _isLastLevel, _displayOrder, _isBin);
        }
        #endregion
    }
}
