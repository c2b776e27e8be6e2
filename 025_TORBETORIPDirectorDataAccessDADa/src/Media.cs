using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Collections.Generic;
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A media record whose online state and linked asset are looked up in the database on each
    /// call rather than cached.
    /// </summary>
    [System.Serializable]
    [TableDBNameAttribute("Media")]
    internal class Media : DataObjectBase<IDAMedia, Media>, IDAPrivateMedia
    {
        //-------------------------------------------------------------------
        //  A T T R I B U T S   S T A T I C
        //-------------------------------------------------------------------
        #region "StaticAttribut"
        //-------------------------------------------------------------------
        //  A T T R I B U T S   S T A T I C
        //-------------------------------------------------------------------
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
       
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;  
        #endregion "StaticAttribut"

        //-------------------------------------------------------------------
        //  A T T R I B U T S   D E   I N S T A N C E
        //-------------------------------------------------------------------
        #region "Instance attributes"
        //-------------------------------------------------------------------
        //  A T T R I B U T S   D E   I N S T A N C E 
        //-------------------------------------------------------------------

        [FieldDBNameAttribute(true, "ID", true, false,true, false, true)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.Int32> ID { get { return m_ID; } }
        [FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String> Name { get { return m_Name; } }
        [FieldDBNameAttribute(true, "Description", false, true, false, false, false)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String> Description { get { return m_Description; } }


        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.Int32> m_ID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.Int32>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String> m_Name = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String> m_Description = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.String>(); 
        #endregion "Instance attributes"

        //-------------------------------------------------------------------
        //  C O N S T R U C T E U R   &   D E S T R U C T E U R
        //-------------------------------------------------------------------
        #region "Constructor"
        //-------------------------------------------------------------------
        //  C O N S T R U C T E U R   &   D E S T R U C T E U R
        //-------------------------------------------------------------------
        public Media()
            :
            base("Media", 0, 0)
        {
            
        } 
        #endregion "Constructor"

        //-------------------------------------------------------------------
        //  P U B L I C   M E T H O D S
        //-------------------------------------------------------------------
        public bool IsOnline()
        {
            // Stays false when the query fails or throws, so a database error reads as offline.
            bool _Ret = false;
            IInfraRemoteDb m_RemoteDb = null;
            try
            {
                // A fresh remote connection per call, always released in the finally block below.
                m_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DataObjectBase", m_LogType);
                object nbMedia = 0;
                // Counts items of this media that are online; any count above zero means the media
                // is online, e.g. 2 online items gives true.
                if (m_RemoteDb.Scalar(ref nbMedia, "SELECT COUNT(0) FROM MediaItem Where MediaItem.Online = @1 AND MediaItem.MediaID = @2", CIPRemoteConstants.OnlineStatus.Online,m_ID.Value) == ReturnCode.OK)
                {
                    // The cast assumes the scalar comes back boxed as an int.
                    _Ret = (int)nbMedia > 0;
                }
            }
            catch (System.Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }

            finally
            {
                // Released inside its own try so a failure while destroying the connection is only
                // logged and never hides the result.
                try
                {
                    if (m_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_RemoteDb);
                        m_RemoteDb = null;
                    }
                }
                catch (System.Exception _Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
                }
            }
            return _Ret;
        }

        public IDAAsset GetAsset()
        {
            IDAAsset _asset = null;
            // Created only to run the select; the asset returned comes from the query result, not
            // this instance.
            IDAPrivateAsset assetTmp = FactoryPrivate.Instance.CreateAsset(); 
            string strSqlRequest = string.Empty; 
            ReturnCodeGeneric<List<IDAAsset>> rcSelect = null;
   
            try
            {
                // Restricts to assets linked through media items of this media where IsTrain is 1
                // and LsmID is 0.
                strSqlRequest = " SELECT Asset.* FROM Asset " + 
                                " JOIN AssetItem on AssetItem.AssetID = Asset.ID " + 
                                " JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID " +
                                " WHERE MediaItem.MediaID = @1 " + 
                                "       AND IsTrain = 1 "+
                                "       AND MediaItem.LsmID = 0 ";

                // The media ID is bound as parameter @1 rather than concatenated into the SQL.
                rcSelect = assetTmp.SelectFromDB(strSqlRequest, new object[] { this.ID.Value }, false);

                // With several matches only the first row is returned; the order is whatever the
                // database yields since the query has no ORDER BY.
                if (rcSelect == ReturnCode.OK && rcSelect.ReturnValue.Count > 0)
                {
                    _asset = rcSelect.ReturnValue[0];
                }

            }
            catch (System.Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);

            }  
            // Null when nothing matches or the query fails, so callers must check before use.
            return _asset;

        }
    }

}
