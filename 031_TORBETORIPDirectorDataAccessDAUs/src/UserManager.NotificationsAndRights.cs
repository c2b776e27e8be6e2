/*
 * Keeps the signed-in user's default playlist and default bin in step with change notifications,
 * answers access-right, clip-count and ingest questions, and looks up the user ID for an active
 * login. Notification handlers compare the notified ID with the last recorded default
 * (m_OldDefaultPlayListID, m_defaultPlaylist, m_OldDefaultBinID). When it matches, they re-read
 * the default from m_CurrentUser and raise m_DefaultPlaylistChanged or m_DefaultBinChanged. Most
 * right and count queries are forwarded to m_CurrentUser. The few direct SQL lookups create a
 * remote DB handle from InfraFactoryDataAccess and destroy it in a finally block. The static
 * m_HiLoMode flag is shared by every UserManager instance and is set by
 * CheckIfHiLoModeIsActivated.
 */
#pragma warning disable 1591

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    partial class UserManager : IDAUserManager
    {
        #region propertie
        /// <summary>
        /// Used as the log category for logged exceptions and, in most methods here, as the owner
        /// name passed when creating a remote DB handle.
        /// </summary>
        static string m_LogType = "UserManager";
        static object s_lockthApplyPublish = new object();
        /// <summary>
        /// Static, so one check sets the flag for all instances; it stays false until
        /// CheckIfHiLoModeIsActivated finds more than one mode.
        /// </summary>
        static bool m_HiLoMode = false;

        static Dictionary<string, int> s_SourceItemIDFromRecorder = new Dictionary<string, int>();
        #endregion

        #region check hilo
        /// <summary>
        /// Groups high-res source items by Mode and counts the returned rows. For example, high-res
        /// items with modes 0 and 1 give two rows, so nb is 2 and hilo is on. If every item has the
        /// same mode, there is one row and the flag stays off; with no high-res items there are
        /// zero rows and it stays off.
        /// </summary>
        void CheckIfHiLoModeIsActivated()
        {
            IInfraRemoteDb iDBA = null;
            SqlDataReader dbReader = null;

            try
            {
                iDBA = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfHiLoModeIsActivated", m_LogType);

                // Reset before querying so that a failed Select, or an exception thrown after this
                // point, leaves the flag false rather than at its previous value.
                m_HiLoMode = false;
                //  more than one mode among the high-res source items means hilo is active
                if (iDBA.Select(ref dbReader, "select Mode, Count(0) from SourceItem WHERE Type = @1 Group by Mode", (byte)CIPRemoteConstants.SourceItemType.HIGHRES) == ReturnCode.OK)
                {
                    int nb = 0;
                    while (dbReader.Read())
                    {
                        ++nb;
                    }
                    if (nb > 1)
                        m_HiLoMode = true;
                }
                // The reader is set to null after closing so that the cleanup in finally does not
                // close it a second time.
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader = null;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying the handle
                // is logged instead of escaping the method.
                try
                {
                    if (dbReader != null)
                    {
                        dbReader.Close();
                        dbReader = null;
                    }

                    if (iDBA != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(iDBA);
                        iDBA = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
        }

        #endregion

        #region Default Playlist

        /// <summary>
        /// Runs only when the manager is initialized, the user is authenticated and someone is
        /// subscribed. It re-reads the default playlist and records its ID, or 0 with the "null and
        /// known" flag when there is none, before raising the change event.
        /// </summary>
        public void ClipListNotifyCMD_PL_MADE_ONLINE_V1()
        {
            try
            {
                if (IsInitializated && IsUserAuthentified)
                {
                    if (m_DefaultPlaylistChanged != null)
                    {
                        m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                        if (m_defaultPlaylist != null)
                        {
                            m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                            m_defaultPlaylistIsNullAndIKnowIt = false;
                        }
                        else
                        {
                            m_defaultPlaylistIsNullAndIKnowIt = true;
                            m_OldDefaultPlayListID = 0;
                        }
                        m_DefaultPlaylistChanged.RaiseEvent(this, m_defaultPlaylist);
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Works out which ID to compare with the deleted playlist. If the cached default is the
        /// one deleted, the default is re-read. Example: cached 5, deleted 5, re-read gives 7, so
        /// idToUse is 7 and no match follows; if the re-read gives null, idToUse is -1. With no
        /// cached playlist, the last recorded ID is used.
        /// </summary>
        public void ClipListNotifyCMD_PL_DELETED_V1_or_CMD_PL_OFFLINE_DELETED_V1(int playListId)
        {
            int idToUse = -1;
            if (m_defaultPlaylist != null)
            {
                idToUse = (int)m_defaultPlaylist.ID.Value;
                if (idToUse == playListId)
                {
                    m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                    if (m_defaultPlaylist != null)
                        idToUse = (int)m_defaultPlaylist.ID.Value;
                    else
                        idToUse = -1;
                }
            }
            else
            {
                idToUse = m_OldDefaultPlayListID;
            }

            // On a match, the default is cleared through the DefaultPlayList property. The event
            // below is raised whenever there are subscribers, whether or not a match was found.
            if (idToUse == playListId)
            {
                DefaultPlayList = null;
            }
            if (m_DefaultPlaylistChanged != null)
            {
                m_DefaultPlaylistChanged.RaiseEvent(this, m_defaultPlaylist);
            }
        }

        /// <summary>
        /// Acts only when the updated playlist is the last recorded default. It then refreshes the
        /// playlist, the recorded ID and the null flag in the same way as the made-online handler.
        /// </summary>
        public void ClipListNotifyCMD_PL_UPDATED_V1_or_CMD_PL_OFFLINE_UPDATED_V1(int playListId)
        {
            if (m_OldDefaultPlayListID == playListId && IsInitializated && IsUserAuthentified)
            {
                if (m_DefaultPlaylistChanged != null)
                {
                    m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                    if (m_defaultPlaylist != null)
                    {
                        m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                        m_defaultPlaylistIsNullAndIKnowIt = false;
                    }
                    else
                    {
                        m_defaultPlaylistIsNullAndIKnowIt = true;
                        m_OldDefaultPlayListID = 0;
                    }
                    m_DefaultPlaylistChanged.RaiseEvent(this, m_defaultPlaylist);
                }
            }
        }

        /// <summary>
        /// Re-reads the default bin and raises the event only when it differs from
        /// m_OldDefaultBinID, where -1 means no default. Example: recorded 12 and the bin is now
        /// gone, so the ID becomes -1 and null is raised. Recorded -1 and still no bin raises
        /// nothing.
        /// </summary>
        public void IpClientBinNotifyCMD_BIN_DELETED_V1()
        {
            try
            {
                IDABin bin = m_CurrentUser.GetDefaultBin(this);
                if (bin == null)
                {
                    if (m_OldDefaultBinID > -1)
                    {
                        m_OldDefaultBinID = -1;
                        if (m_DefaultBinChanged != null)
                            m_DefaultBinChanged.RaiseEvent(this, null);
                    }
                }
                else
                {
                    if (bin.ID != m_OldDefaultBinID)
                    {
                        m_OldDefaultBinID = (int)bin.ID;
                        if (m_DefaultBinChanged != null)
                            m_DefaultBinChanged.RaiseEvent(this, bin);
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// If the updated bin is the recorded default, the event is raised with a freshly read bin.
        /// m_OldDefaultBinID is left unchanged because the ID is the same.
        /// </summary>
        public void IpClientBinNotifyCMD_BIN_UPDATED_V1(int binID)
        {
            try
            {
                if (m_OldDefaultBinID == binID)
                    if (IsInitializated && IsUserAuthentified)
                    {
                        if (m_DefaultBinChanged != null)
                            m_DefaultBinChanged.RaiseEvent(this, m_CurrentUser.GetDefaultBin(this));
                    }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        #region Access and rights
        /// <summary>
        /// The rights logic for these overloads is in m_CurrentUser; this class only forwards the
        /// call.
        /// </summary>
        public DARightLevel GetAccessType(DAElements element, int[] _LOGIDs)
        {
            return m_CurrentUser.GetAccessType(element, _LOGIDs);
        }


        public DARightLevel GetAccessType(DAElements element, bool withControl, int[] _AssetItemIDs)
        {
            return m_CurrentUser.GetAccessType(element, withControl, _AssetItemIDs);
        }


        public DARightLevel GetAccessTypeFromUser(int _UserID, bool withControl)
        {
            return m_CurrentUser.GetAccessTypeFromUser(_UserID, withControl);
        }

        /// <summary>
        /// Returns HIGHRES when the handle is not open, the ID has no row, the Type column is NULL,
        /// or an exception is logged. A stored Type is converted through Convert.ToByte and then
        /// cast to the enum.
        /// </summary>
        public CIPRemoteConstants.SourceItemType GetSourceItemType(int _SourceItemID)
        {
            CIPRemoteConstants.SourceItemType eRes = CIPRemoteConstants.SourceItemType.HIGHRES;
            IInfraRemoteDb iIRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAccessType", m_LogType);
            try
            {
                if (iIRemoteDB.Status == InfraEnumStatus.OPEN)
                {
                    object scal = null;
                    if ((iIRemoteDB.Scalar(ref scal, "SELECT Type FROM SourceItem WHERE ID=@1", _SourceItemID) == ReturnCode.OK) && scal != null && scal != DBNull.Value)
                    {
                        eRes = (CIPRemoteConstants.SourceItemType)Convert.ToByte(scal);
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Runs on every path, so the handle created above is always passed to Destroy.
                InfraFactoryDataAccess.Instance.Destroy(iIRemoteDB);
                iIRemoteDB = null;
            }
            return eRes;
        }
        #endregion

        #region Events
        public int[] GetEventIDsFromLogs(params int[] _LogIDs)
        {
            return m_CurrentUser.GetEventIDsFromLogs(_LogIDs);
        }
        #endregion Events

        #region Clips
        public ReturnCodeGeneric<int> GetNbClips()
        {
            return m_CurrentUser.GetNbClips();
        }

        public ReturnCodeGeneric<List<int>> GetListNbClips()
        {
            return m_CurrentUser.GetListNbClips();
        }
        #endregion Clips

        #region Rights
        public List<IDASourceItem> SourceItemRessources
        {
            get { return m_CurrentUser.SourceItemRessources; }
        }

        public List<IDASourceItem> IngestSourceItemRessources
        {
            get { return m_CurrentUser.IngestSourceItemRessources; }
        }

        public List<int> StorageRessources
        {
            get { return m_CurrentUser.StorageRessources; }
        }

        public bool QueryDBCanI(DAASSET _Action, params int[] _AssetIDs)
        {
            return m_CurrentUser.QueryDBCanI(_Action, _AssetIDs);
        }


        public bool QueryDBCanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID)
        {
            return m_CurrentUser.QueryDBCanI(_Action, _DirectoryID, _ByStorageID);
        }

        public bool QueryDBCanViewOnePlayerOrRecorderFromXT(UInt32 _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true)
        {
            return m_CurrentUser.QueryDBCanViewOnePlayerOrRecorderFromXT(_SerialNum, _noHiLoRights, _checkOnline);
        }

        /// <summary>
        /// Admins and users with the ViewAllIngestRec right get true without any query. Others get
        /// true only if at least one GroupIngestSourceItemRessource row matches their groups.
        /// Sql_IN_GroupID is appended directly after "GroupID ", so it must supply the whole IN
        /// clause text.
        /// </summary>
        public ReturnCodeGeneric<bool> CanIIngestOnSourceItem()
        {
            ReturnCodeGeneric<bool> iRes = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb iIRemoteDB = null;
            try
            {
                if (IsUserAdmin || Rights.ViewAllIngestRec)
                {
                    iRes.ReturnValue = true;
                }
                else
                {

                    iIRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CanIngestOnSourceItem", "UserManager");
                    if (iIRemoteDB.Status == InfraEnumStatus.OPEN)
                    {
                        object scal = null;
                        if (iIRemoteDB.Scalar(ref scal, "SELECT Count(*) FROM GroupIngestSourceItemRessource WHERE GroupID " + CurrentUser.Sql_IN_GroupID) == ReturnCode.OK)
                        {
                            if (Convert.ToInt32(scal) > 0)
                            {
                                iRes.ReturnValue = true;
                            }
                        }
                    }
                }
                // Reached whenever no exception is thrown, so a closed handle or a failed count
                // still returns OK with the value false. After an exception the return code keeps
                // the value set when iRes was constructed.
                iRes.ReturnCode = ReturnCode.OK;
            }
            catch (Exception MyException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, MyException);
            }
            finally
            {
                // The handle exists only on the non-admin path, so it may still be null here.
                if (iIRemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(iIRemoteDB);
                }
            }
            return iRes;
        }

        /// <summary>
        /// If user is admin return true
        /// If not check with group resource
        /// </summary>
        /// <param name="_StorageID">Storage ID</param>
        public bool CanWriteOnStorage(int _StorageID)
        {
            if (m_CurrentUser.IsAdmin)
            {
                return true;
            }
            return m_CurrentUser.QueryDBCanWriteOnStorage(_StorageID);
        }

        public IDARights Rights
        {
            get { return m_CurrentUser.Rights; }
        }
        #endregion


        #region GetMethod

        /// <summary>
        /// Looks in m_CacheForUserID first, calling CleanupWhenNeeded before each lookup. On a miss
        /// it queries active local users through MetadataStatic and returns that result as it is.
        /// </summary>
        public ReturnCodeGeneric<IDAUserIdLogin> GetUserActiveByID(string _login)
        {
            ReturnCodeGeneric<IDAUserIdLogin> rc = new ReturnCodeGeneric<IDAUserIdLogin>(null);
            try
            {
                IDAUserIdLogin value = null;
                m_CacheForUserID.CleanupWhenNeeded();
                if (m_CacheForUserID.TryGetValue(_login, ref value)) //false = not found
                {
                    rc.ReturnValue = value;
                    rc.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    ReturnCodeGeneric<IDAUserIdLogin> rcInternal = DAStatic.Instance.MetadataStatic.GetUsersIDLogin(DAUsersType.LOCAL, DAUsersStatus.ACTIVE, _login);
                    rc = rcInternal;
                    // rcInternal is tested through its conversion to bool. Only successful results
                    // are cached, so a failed lookup is queried again on the next call.
                    if (rcInternal)
                    {
                        m_CacheForUserID.Add(_login, rcInternal.ReturnValue);
                    }
                }

            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // The return code is set to NOT_OK on an exception, but the value already stored
                // in rc is kept.
                rc.ReturnCode = ReturnCode.NOT_OK;
            }

            return rc;
        }

        #endregion

    }
}
#pragma warning restore 1591
