/*
 * Combines an asset, one of its asset items and the media item's SourceItemID into one object that
 * maps to no table of its own. LoadFromDB fills it in one query that joins MediaItem, AssetItem
 * and Asset for a given asset item ID. The asset and asset item objects are then loaded from the
 * same reader row. The database handle and reader are released in a finally block whatever the
 * outcome. The static overrides share binding maps and table name across all Block instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBName("NO_TABLE")]
	internal class Block : DataObjectBase<IDABlock, Block>, IDABlock
	{
        #region Properties Definition

        /// <summary>
        /// The column name is empty and the first flag is false, as on the other two properties, so
        /// these values are filled by LoadFromDB rather than mapped by column name.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<IDAAsset> Asset
        {
            get { return m_Asset; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<IDAAssetItem> AssetItem
        {
            get { return m_AssetItem; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> SourceItemID
        {
            get { return m_SourceItemID; }
        }
        #endregion


        #region DataMembers Definition
        protected DataObject<IDAAsset> m_Asset = new DataObject<IDAAsset>();
        protected DataObject<IDAAssetItem> m_AssetItem = new DataObject<IDAAssetItem>();
        protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();
        #endregion

        #region Ctor/Dtor
        public Block()
            : base("Block", 0, 0)
		{
            // Creates both child objects up front so LoadFromDB can fill them in place, and
            // LoadFromDB still creates them again if either is null.
            m_Asset.Value = DAFactory.Instance.CreateIDAAsset("Block");
            m_AssetItem.Value = DAFactory.Instance.CreateIDAAssetItem("Block");
		}
		#endregion

        #region New Functions
        /// <summary>
        /// Returns OK only when a matching row was read. It returns NOT_OK for an ID of zero or
        /// less, for no row, for a failed select, or for any exception, which is logged rather than
        /// thrown.
        /// </summary>
        public virtual ReturnCode LoadFromDB(int _AssetItemID)
        {
            IInfraRemoteDb irdb = null;
            SqlDataReader sqldatareader = null;
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                if (_AssetItemID > 0)
                {                                     
                    // Asset.ID and AssetItem.ID are aliased to ID1 and ID2 because both tables
                    // have an ID column. The SourceItemID is not null filter means GetInt32 on
                    // that column does not meet a null.
                    string strSqlQuery = "SELECT Asset.*, AssetItem.*, Asset.ID AS ID1, AssetItem.ID AS ID2, MediaItem.SourceItemID FROM MediaItem, AssetItem INNER JOIN Asset ON AssetItem.AssetID = Asset.ID " +
                                         "WHERE MediaItem.ID = AssetItem.MediaItemID AND MediaItem.SourceItemID is not null " + 
                                         "AND AssetItem.ID = " + _AssetItemID;  
                    
                    irdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFromDb", m_LogType);
                    if (irdb.Select(ref sqldatareader, strSqlQuery) == ReturnCode.OK)
                    {                                           
                        // Only the first row is read. Any further rows from the join are ignored.
                        if (sqldatareader.Read())
                        {   
                            
                            if ((IDAAsset)m_Asset.Value == null)
                            {
                                m_Asset.Value = FactoryPrivate.Instance.CreateAsset();
                            }
                            ((IDAPrivateAsset)((IDAAsset)m_Asset.Value)).SetFieldValue(sqldatareader, false);
                            // The ID is set after SetFieldValue from the aliased column, so the
                            // asset gets Asset.ID whatever SetFieldValue read for an ID column.
                            m_Asset.Value.ID.Value = sqldatareader.GetInt32(sqldatareader.IPD_GetIndexColumnName("ID1"));

                            if ((IDAAssetItem)m_AssetItem.Value == null)
                            {
                                m_AssetItem.Value = FactoryPrivate.Instance.CreateAssetItem();
                            }
                            ((IDAPrivateAssetItem)((IDAAssetItem)m_AssetItem.Value)).SetFieldValue(sqldatareader, false);
                            // Likewise takes the asset item's ID from its alias, ID2.
                            m_AssetItem.Value.ID.Value = sqldatareader.GetInt32(sqldatareader.IPD_GetIndexColumnName("ID2"));
                            m_SourceItemID.Value = sqldatareader.GetInt32(sqldatareader.IPD_GetIndexColumnName("SourceItemID"));
    
                            rc = ReturnCode.OK;
                        }

                        // Close the data reader.
                        sqldatareader.Close();
                        // Setting it to null stops the finally block from closing the reader a
                        // second time.
                        sqldatareader = null;
                    }
                }
            }
            catch (Exception _Ex)
            {
                // A failure at any step leaves rc at NOT_OK, and any child values already set stay
                // as they were.
                InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDABlock, Block>.m_LogType, _Ex);
            }
            finally
            {
                // Cleanup has its own try so an error while closing or destroying is logged and
                // does not replace the return value.
                try
                {

                    if (sqldatareader != null)
                    {
                        sqldatareader.Close();
                        sqldatareader = null;
                    }

                    if (irdb != null)
                    {
                        // Hands the database object back to the factory that created it, whether
                        // or not the query succeeded.
                        InfraFactoryDataAccess.Instance.Destroy(irdb);
                        irdb = null;
                    }
                }
                catch (Exception _Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDABlock, Block>.m_LogType, _Ex); 
                }
            }

            return rc;
        }
        #endregion

        #region Static members

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Block.s_PropertiesBinding; }
            set { Block.s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Block.s_DBPropertiesBinding; }
            set { Block.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return Block.s_TableName; }
            set { Block.s_TableName = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion
	}
}
