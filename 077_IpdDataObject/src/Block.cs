using System;
using System.Data;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;

using TorvoLinReturnCode.General;


using RenlaNix;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class Block : DataObjectBase
    {
        #region Properties

        #region Property
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding>PropertiesBinding
        {
            // Shared by every Block instance, because the backing field is static.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        #endregion
        #region TableName
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region Asset
        /// <summary>
        /// Asset, AssetItem and SourceItemID are not bound to columns; they are filled only by
        /// LoadFromDB.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<Asset> Asset
        {
            get { return this.m_Asset; }
        }
        #endregion
        #region AssetItem
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<AssetItem> AssetItem
        {
            get { return this.m_AssetItem; }
        }
        #endregion
        #region SourceItemID
        /// <summary>
        /// This property contained the media item id that generate the block
        ///     In case of a M, it is the ID of the Clip Entry
        ///     Else : Media Item Id of the Asset Item in Scene
        /// Note : For compatibility with client version, SourceItemID is encapsulate in a DataObject, this
        /// way is fulled only if the property IsEmpty is false.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Int32> SourceItemID
        {
            get { return this.m_SourceItemID; }
        }
        #endregion Property
        #endregion  //Properties

        #region Protected Members
        /// <summary>
        /// Mainly DVE block will use this fields
        /// </summary>
        protected DataObject<Asset> m_Asset = new DataObject<Asset>();
        /// <summary>
        /// Mainly DVE block will use this fields
        /// </summary>
        protected DataObject<AssetItem> m_AssetItem = new DataObject<AssetItem>();
        /// <summary>
        /// This property contained the media item id that generate the block
        ///     In case of a M, it is the ID of the Clip Entry
        ///     Else : Media Item Id of the Asset Item in Scene
        /// Note : For compatibility with client version, SourceItemID is encapsulate in a DataObject, this
        /// way is fulled only if the property IsEmpty is false.
        /// </summary>
        protected DataPrimitif<Int32> m_SourceItemID = new DataPrimitif<int>();
        #endregion

        #region Constructor
        public Block()
            : base("Block", false, false)
        {
        }
        #endregion

        #region Methods

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion Methods

        #region Virtual Methods
        #region LoadData
        /// <summary>
        /// Load Block information from database
        /// </summary>
        /// <param name="_AssetItemID">Asset Item to load</param>
        /// <returns></returns>
        public virtual TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LoadFromDB(Int32 _AssetItemID)
        {
            // Returns OK only when a matching row was read; otherwise NOT_OK, including for an id
            // of zero or less and for any exception.
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            System.Data.SqlClient.SqlDataReader l_DataReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_oRet = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Ids of zero or less skip the query entirely; this also keeps the concatenated
                // integer a positive number.
                if (_AssetItemID > 0)
                {
                    // Both tables have an ID column, so they are aliased as ID1 and ID2 to read
                    // each one unambiguously. Rows whose media item has no SourceItemID are
                    // excluded, so GetInt32 on SourceItemID cannot meet a null.
                    string l_sReq =   "SELECT Asset.*, AssetItem.*, Asset.ID AS ID1, AssetItem.ID AS ID2, MediaItem.SourceItemID "
                                    + "FROM MediaItem, AssetItem "
                                    + "INNER JOIN Asset ON AssetItem.AssetID = Asset.ID "
                                    + "WHERE MediaItem.ID = AssetItem.MediaItemID AND MediaItem.SourceItemID is not null AND AssetItem.ID = " + _AssetItemID;

                    // try to get a block from db
                    l_Db = new CIpRemoteDb.CIpRemoteDb("LoadFromDb", m_LogType);

                    if (l_Db.Select(ref l_DataReader, l_sReq) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first row is used; when no row matches, the fields keep their
                        // previous values.
                        if (l_DataReader.Read())
                        {
                            // Existing Asset and AssetItem objects are reused and overwritten
                            // rather than replaced.
                            if (this.m_Asset.Value == null)
                            {
                                this.m_Asset.Value = new Asset();
                            }
                            this.m_Asset.Value.SetFieldValue(l_DataReader);

                            // add Media Item
                            // required in this case because DataBaseView don't implement the primary key for MediaItem
                            this.m_Asset.Value.ID.Value = l_DataReader.GetInt32(l_DataReader.IPD_GetIndexColumnName("ID1"));

                            // set block properties
                            if (this.m_AssetItem.Value == null)
                            {
                                this.m_AssetItem.Value = new AssetItem();
                            }
                            this.m_AssetItem.Value.SetFieldValue(l_DataReader);
                            // Add Media Item
                            m_AssetItem.Value.ID.Value = l_DataReader.GetInt32(l_DataReader.IPD_GetIndexColumnName("ID2"));

                            // media Item
                            this.SourceItemID.Value = l_DataReader.GetInt32(l_DataReader.IPD_GetIndexColumnName("SourceItemID"));

                            l_oRet = TorvoLinReturnCode.General.Default.OK;
                        }
                        // Closed here on success so that the finally block only cleans up after an
                        // exception.
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup errors are logged and swallowed so that they never replace the return
                // code.
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return l_oRet;
        }
        #endregion
        #endregion

        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
}
