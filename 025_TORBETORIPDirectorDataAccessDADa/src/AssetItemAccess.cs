/*
 * Represents one row of the AssetItemAccess table, linking a user ID to an asset item ID with a
 * boolean IsProprio flag. The three values live in DataPrimitif holders, created with each
 * instance and exposed read-only. The second constructor fills all three in one call. The binding
 * dictionaries and the table name are static, so every instance of this class shares them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [System.Serializable()]
    [TableDBName("AssetItemAccess")]
    class AssetItemAccess : DataObjectBase<IDAAssetItemAccess, AssetItemAccess>, IDAAssetItemAccess
    {
        #region PropertyBag
        protected DataPrimitif<int> m_userID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_assetItemID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_isProprio = new DataPrimitif<bool>();

        #region propertyBag
        /// <summary>
        /// Null until assigned through the setter. Because it is static, setting it from one
        /// instance changes it for all AssetItemAccess objects.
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
        /// UserID and AssetItemID are flagged CanUseForSearch = true and IsProprio is not. All
        /// three are marked Key = true and CanUpdate = false.
        /// </summary>
        [FieldDBName(PropertyName = "UserID", Key = true, DbNullable = false, CanUseForSearch = true, CanUpdate = false, IsID = false, CanBeNul = true)]
        public 
            DataPrimitif<int>
            UserID
        {
            get { return m_userID; }
        }
        [FieldDBName(PropertyName = "AssetItemID", Key = true, DbNullable = false, CanUseForSearch = true, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<int>
            AssetItemID
        {
            get { return m_assetItemID; }
        }
        [FieldDBName(PropertyName = "IsProprio", Key = true, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false, CanBeNul = true)]
        public
            DataPrimitif<bool>
            IsProprio
        {
            get { return m_isProprio; }
        }


        #endregion
        #endregion //PropertyBag

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public
            AssetItemAccess()
            :
                base("AssetItemAccess")
        {

        }

        /// <summary>
        /// Chains to the default constructor first, so the base is built with "AssetItemAccess",
        /// then writes each argument into its holder's Value. For example, (5, 12, true) gives
        /// UserID 5, AssetItemID 12 and IsProprio true.
        /// </summary>
        public 
            AssetItemAccess(int _userID, int _assetItemID, bool _isProprio)
            :
                this()
        {
            m_userID.Value = _userID;
            m_assetItemID.Value = _assetItemID;
            m_isProprio.Value = _isProprio;
        }

        #endregion //Constructors
    }
}
