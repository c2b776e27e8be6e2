/*
 * Maps rows of the PlaylistToDo table, each linking an asset item to a playlist ID to update, and
 * runs two SQL operations on that table keyed by AssetItemID: one lists the playlist IDs and one
 * deletes the rows. Each static-style method gets a remote database object from
 * InfraFactoryDataAccess, works only when its status is CONNECTED, and always hands the object
 * back to the factory in a finally block. Results start as NOT_OK, so a lost connection gives
 * NOT_OK with no exception, and failures are logged rather than thrown.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("PlaylistToDo")]
    internal class PlaylistToDo : DataObjectBase<IDAPlaylistToDo, PlaylistToDo>, IDAPlaylistToDo
    {
        #region Bindings
        /// <summary>
        /// Static, so shared by every PlaylistToDo instance, like the bindings on the other data
        /// objects.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region DataPrimitif properties
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetItemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_PlaylistIDToUpdate = new DataPrimitif<int>();
        #endregion
        #region Public Methodes
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBNameAttribute(true, "AssetItemID", false, false, false, false, true)]
        public DataPrimitif<int> AssetItemID
        {
            get { return m_AssetItemID; }
        }
        [FieldDBNameAttribute(true, "PlaylistIDToUpdate", false, false, false, false, true)]
        public DataPrimitif<int> PlaylistIDToUpdate
        {
            get { return m_PlaylistIDToUpdate; }
        }
        #endregion
        #region Cst/Dst
        public PlaylistToDo()
            : base("PlaylistToDo", 0, 0)
        { }
        #endregion
    }

    internal class PlaylistToDoStatic:IDAPlaylistToDoStatic
    {
        /// <summary>
        /// Category under which every exception from these methods is logged.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region Methodes Public
        //----------------------------------------------------
        // Get PlaylistIDToUpdate from AssetItemID
        //----------------------------------------------------
        public ReturnCodeGeneric<List<int>> GetPlaylistIDToUpdateFromAssetItemID(int _assetItemID)
        {
            // Starts NOT_OK with a null list, and that is what the caller gets when the database
            // is not connected or the select fails.
            ReturnCodeGeneric<List<int>> lrcg_Result = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string ls_SelectSQL = string.Empty;
            InfraRemoteDB.IInfraRemoteDb liirdb_Playlist = null;
            SqlDataReader ldr_Playlist = null;
            try
            {
                liirdb_Playlist = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistIDToUpdateFromAssetItemID", m_LogType);
                if (liirdb_Playlist.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The @1 placeholder is filled from _assetItemID by the Select call, so the ID
                    // is passed as a parameter, not joined into the text.
                    ls_SelectSQL = "SELECT PlaylistIDToUpdate FROM PlaylistToDo WHERE AssetItemID=@1";
                    lrcg_Result.ReturnCode = liirdb_Playlist.Select(ref ldr_Playlist, ls_SelectSQL, _assetItemID);
                    if (lrcg_Result == ReturnCode.OK)
                    {
                        // A successful select with no matching rows gives an empty list, which
                        // tells it apart from the null list of a failure.
                        lrcg_Result.ReturnValue = new List<int>();
                        while (ldr_Playlist.Read())
                        {
                            // Reads the one selected column as Int32; duplicates are kept in row
                            // order.
                            lrcg_Result.ReturnValue.Add(ldr_Playlist.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex_Dbg)
            {
                // An exception while reading sets NOT_OK, but ReturnValue may still hold the rows
                // read before it.
                lrcg_Result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
            }
            finally
            {
                // The reader is closed before the database object is destroyed, since it reads
                // through that object; the inner try logs cleanup errors so they cannot replace
                // the result.
                try
                {
                    if (ldr_Playlist != null)
                    {
                        ldr_Playlist.Close(); ;
                        ldr_Playlist = null;
                    }
                    if (liirdb_Playlist != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(liirdb_Playlist);
                        liirdb_Playlist = null;
                    }
                }
                catch (Exception ex_Dbg)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
                }
            }
            return lrcg_Result;
        }

        #endregion

        #region Methodes Public
        //----------------------------------------------------
        // Delete all for a AssetItemID
        //----------------------------------------------------
        public ReturnCodeGeneric<int> DeleteFromAssetItemID(int _assetItemID)
        {
            // The int value stays 0 here; only ReturnCode carries the outcome.
            ReturnCodeGeneric<int> lrcg_Result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            string ls_SelectSQL = string.Empty;
            InfraRemoteDB.IInfraRemoteDb liirdb_Playlist = null;
            try
            {
                liirdb_Playlist = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteFromAssetItemID", m_LogType);
                if (liirdb_Playlist.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    ls_SelectSQL = "DELETE FROM PlaylistToDo WHERE AssetItemID=@1";
                    // The Delete result is cast straight to ReturnCode and becomes this call's
                    // status.
                    lrcg_Result.ReturnCode = (ReturnCode)liirdb_Playlist.Delete(ls_SelectSQL, _assetItemID);
                }
            }
            catch (Exception ex_Dbg)
            {
                lrcg_Result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
            }
            finally
            {
                try
                {
                    // Handed back to the factory whether the delete worked, failed or threw.
                    if (liirdb_Playlist != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(liirdb_Playlist);
                        liirdb_Playlist = null;
                    }
                }
                catch (Exception ex_Dbg)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex_Dbg);
                }
            }

            return lrcg_Result;
        }

        #endregion

    }
}
